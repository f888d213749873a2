/*
 * Turns call-status change notifications, each arriving as a CallStatusChangedEvent, into the
 * matching message type from CDataStrucCallStatusEvent and passes each message on through the
 * matching static member of CClientEngineClientIF. Every handler that has a body follows the same
 * path: build a new message, copy fields from the incoming object while writing one info log line
 * per field, then dispatch. A null argument is not rejected; copying is skipped and a freshly
 * constructed, unfilled message is still dispatched. The connection-cleared handler is the only
 * one that also writes a CClientEngineClientIF field directly, resetting strRequestCallID when the
 * dropped call matches it. The network-reached and queued handlers have empty bodies and forward
 * nothing.
 */
using KXCstaAPI;

using ClientEngine.DataStructure;
using ClientEngine.Controller;
using LoggerIF;

namespace ClientEngine.APICallBack
{
    /// <summary>
    /// Declares no fields, so each handler works only from its argument and from static members of
    /// CClientEngineClientIF. No handler depends on another handler of the same instance having run
    /// first. Each handler pairs one incoming event kind with one message type and one dispatch
    /// member, so adding an event kind means adding all three together. Most handlers map
    /// subjectDevice1 to a role-specific name and localConnectionState1 to localConnectionInfo, so
    /// the same source field can appear under different names in different messages.
    /// </summary>
    internal class CCallBackCallStatusEvent
    {
        /// <summary>
        /// Builds a ConferencedEvent for two calls joined into one. connectionID1 fills the primary
        /// old call, connectionID2 the secondary old call, subjectDevice1 the conferencing device
        /// and confConnectCallID the resulting conference call ID. The conferenceConnections block
        /// is then copied one slot at a time: three slots each for associated, endpoint, new and
        /// old connections, with device numbers and dialling numbers kept in separate fields. The
        /// event cause is copied last, and the message is dispatched even when the argument is
        /// null.
        /// </summary>
        public void CallStatusConferencedEvent(CallStatusChangedEvent callStatusStruc)
        {
            // The message is created before the null check so that a null argument still yields
            // something to dispatch. In that case every field keeps whatever the ConferencedEvent
            // constructor leaves in it.
            CDataStrucCallStatusEvent.ConferencedEvent msg = new CDataStrucCallStatusEvent.ConferencedEvent();
            // Only the copying and logging are guarded. The dispatch at the end of the method runs
            // whether or not this test passes.
            if (callStatusStruc != null)
            {
                
                // Each assignment is followed at once by a log line that reads the message field
                // back. If a later read from the incoming object throws, the exception leaves the
                // method before dispatch, and the log shows which fields were copied before the
                // failure.
                msg.primaryOldCallID = callStatusStruc.connectionID1.callID;
                // Concatenating a null value with the label string yields only the label. An
                // absent call ID therefore appears as a bare label in the log instead of causing
                // the log call to throw.
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] primaryOldCallID: " + msg.primaryOldCallID);
                
                msg.primaryOldCallDevNo = callStatusStruc.connectionID1.deviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] primaryOldCallDevNo: " + msg.primaryOldCallDevNo);

                msg.primaryOldCallDiallingNumber = callStatusStruc.connectionID1.diallingNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] primaryOldCallDiallingNumber: " + msg.primaryOldCallDiallingNumber);

                // connectionID2 is read only by the conferenced, transferred and unconferenced
                // handlers, whose messages carry both a primary and a secondary call. Every other
                // handler reads connectionID1 alone.
                msg.secondaryOldCallID = callStatusStruc.connectionID2.callID;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] secondaryOldCallID: " + msg.secondaryOldCallID);

                msg.secondaryOldCallDevNo = callStatusStruc.connectionID2.deviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] secondaryOldCallDevNo: " + msg.secondaryOldCallDevNo);

                msg.secondaryOldCallDiallingNumber = callStatusStruc.connectionID2.diallingNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] secondaryOldCallDiallingNumber: " + msg.secondaryOldCallDiallingNumber);

                // subjectDevice1 is the device the event concerns, and most handlers store it
                // under a role name. Here it is the conferencing device; elsewhere it becomes the
                // releasing, alerting, diverting, answering, failing, holding, subject,
                // retrieving, initiating or transferring device.
                msg.conferencingDevice = callStatusStruc.subjectDevice1;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferencingDevice: " + msg.conferencingDevice);

                // Every message that gets filled stores localConnectionState1 as
                // localConnectionInfo, except the unconferenced one, which stores it as
                // primaryConnectionInfo.
                msg.localConnectionInfo = callStatusStruc.localConnectionState1;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] localConnectionInfo: " + msg.localConnectionInfo);

                // callStatus is copied into every filled message except the held and unconferenced
                // ones.
                msg.callStatus = callStatusStruc.callStatus;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] callStatus: " + msg.callStatus);

                // The conference call ID comes from its own source field, distinct from both old
                // call IDs. All three IDs therefore reach the consumer side by side in one
                // message.
                msg.ConferenceCallID = callStatusStruc.confConnectCallID;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] ConferenceCallID: " + msg.ConferenceCallID);

                // The conference connection lists are flattened into numbered fields, three per
                // kind, instead of a collection. Values are written into the message's existing
                // conferenceConnections member rather than replacing it, so that member must
                // already exist on a newly constructed ConferencedEvent; otherwise this line
                // throws before anything is dispatched.
                msg.conferenceConnections.associatedNIDDeviceDeviceNo1 = callStatusStruc.conferenceConnections.associatedNIDDeviceDeviceNo1;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.associatedNIDDeviceDeviceNo1: " + msg.conferenceConnections.associatedNIDDeviceDeviceNo1);

                msg.conferenceConnections.associatedNIDDeviceDeviceNo2 = callStatusStruc.conferenceConnections.associatedNIDDeviceDeviceNo2;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.associatedNIDDeviceDeviceNo2: " + msg.conferenceConnections.associatedNIDDeviceDeviceNo2);

                msg.conferenceConnections.associatedNIDDeviceDeviceNo3 = callStatusStruc.conferenceConnections.associatedNIDDeviceDeviceNo3;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.associatedNIDDeviceDeviceNo3: " + msg.conferenceConnections.associatedNIDDeviceDeviceNo3);

                msg.conferenceConnections.associatedNIDDeviceDiallingNo1 = callStatusStruc.conferenceConnections.associatedNIDDeviceDiallingNo1;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.associatedNIDDeviceDiallingNo1: " + msg.conferenceConnections.associatedNIDDeviceDiallingNo1);

                msg.conferenceConnections.associatedNIDDeviceDiallingNo2 = callStatusStruc.conferenceConnections.associatedNIDDeviceDiallingNo2;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.associatedNIDDeviceDiallingNo2: " + msg.conferenceConnections.associatedNIDDeviceDiallingNo2);

                msg.conferenceConnections.associatedNIDDeviceDiallingNo3 = callStatusStruc.conferenceConnections.associatedNIDDeviceDiallingNo3;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.associatedNIDDeviceDiallingNo3: " + msg.conferenceConnections.associatedNIDDeviceDiallingNo3);

                // The endpoint slots follow the same three-slot pattern. Each numbered source
                // field maps to the message field of the same name, so slot 2 in the source always
                // lands in slot 2 of the message.
                msg.conferenceConnections.endpointDeviceDeviceNo1 = callStatusStruc.conferenceConnections.endpointDeviceDeviceNo1;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.endpointDeviceDeviceNo1: " + msg.conferenceConnections.endpointDeviceDeviceNo1);

                msg.conferenceConnections.endpointDeviceDeviceNo2 = callStatusStruc.conferenceConnections.endpointDeviceDeviceNo2;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.endpointDeviceDeviceNo2: " + msg.conferenceConnections.endpointDeviceDeviceNo2);

                msg.conferenceConnections.endpointDeviceDeviceNo3 = callStatusStruc.conferenceConnections.endpointDeviceDeviceNo3;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.endpointDeviceDeviceNo3: " + msg.conferenceConnections.endpointDeviceDeviceNo3);

                msg.conferenceConnections.endpointDeviceDiallingNo1 = callStatusStruc.conferenceConnections.endpointDeviceDiallingNo1;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.endpointDeviceDiallingNo1: " + msg.conferenceConnections.endpointDeviceDiallingNo1);

                msg.conferenceConnections.endpointDeviceDiallingNo2 = callStatusStruc.conferenceConnections.endpointDeviceDiallingNo2;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.endpointDeviceDiallingNo2: " + msg.conferenceConnections.endpointDeviceDiallingNo2);

                msg.conferenceConnections.endpointDeviceDiallingNo3 = callStatusStruc.conferenceConnections.endpointDeviceDiallingNo3;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.endpointDeviceDiallingNo3: " + msg.conferenceConnections.endpointDeviceDiallingNo3);

                // The new-connection slots are copied before the old-connection slots. Order has
                // no effect on the result because each slot is written independently; it only
                // decides the order of the log lines.
                msg.conferenceConnections.newConnectionDeviceNo1 = callStatusStruc.conferenceConnections.newConnectionDeviceNo1;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.newConnectionDeviceNo1: " + msg.conferenceConnections.newConnectionDeviceNo1);

                msg.conferenceConnections.newConnectionDeviceNo2 = callStatusStruc.conferenceConnections.newConnectionDeviceNo2;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.newConnectionDeviceNo2: " + msg.conferenceConnections.newConnectionDeviceNo2);

                msg.conferenceConnections.newConnectionDeviceNo3 = callStatusStruc.conferenceConnections.newConnectionDeviceNo3;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.newConnectionDeviceNo3: " + msg.conferenceConnections.newConnectionDeviceNo3);

                msg.conferenceConnections.newConnectionDiallingNo1 = callStatusStruc.conferenceConnections.newConnectionDiallingNo1;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.newConnectionDiallingNo1: " + msg.conferenceConnections.newConnectionDiallingNo1);

                msg.conferenceConnections.newConnectionDiallingNo2 = callStatusStruc.conferenceConnections.newConnectionDiallingNo2;
                // The log label for this slot has a space before the colon, unlike its neighbours,
                // which matters when matching log text exactly.
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.newConnectionDiallingNo2 : " + msg.conferenceConnections.newConnectionDiallingNo2);

                msg.conferenceConnections.newConnectionDiallingNo3 = callStatusStruc.conferenceConnections.newConnectionDiallingNo3;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.newConnectionDiallingNo3: " + msg.conferenceConnections.newConnectionDiallingNo3);

                // The old-connection device and dialling numbers complete the block. Together with
                // the new-connection slots, they let a consumer relate each pre-conference
                // connection to its post-conference counterpart by slot number.
                msg.conferenceConnections.oldConnectionDeviceNo1 = callStatusStruc.conferenceConnections.oldConnectionDeviceNo1;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.oldConnectionDeviceNo1: " + msg.conferenceConnections.oldConnectionDeviceNo1);

                msg.conferenceConnections.oldConnectionDeviceNo2 = callStatusStruc.conferenceConnections.oldConnectionDeviceNo2;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.oldConnectionDeviceNo2: " + msg.conferenceConnections.oldConnectionDeviceNo2);

                msg.conferenceConnections.oldConnectionDeviceNo3 = callStatusStruc.conferenceConnections.oldConnectionDeviceNo3;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.oldConnectionDeviceNo3: " + msg.conferenceConnections.oldConnectionDeviceNo3);

                msg.conferenceConnections.oldConnectionDiallingNo1 = callStatusStruc.conferenceConnections.oldConnectionDiallingNo1;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.oldConnectionDiallingNo1: " + msg.conferenceConnections.oldConnectionDiallingNo1);

                msg.conferenceConnections.oldConnectionDiallingNo2 = callStatusStruc.conferenceConnections.oldConnectionDiallingNo2;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.oldConnectionDiallingNo2: " + msg.conferenceConnections.oldConnectionDiallingNo2);

                msg.conferenceConnections.oldConnectionDiallingNo3 = callStatusStruc.conferenceConnections.oldConnectionDiallingNo3;
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceConnections.oldConnectionDiallingNo3: " + msg.conferenceConnections.oldConnectionDiallingNo3);

                msg.eventCause = callStatusStruc.eventCause;
                // The logged value is read from the incoming object rather than from the message,
                // and the label is conferenceRst.eventCause. It is the same value just assigned;
                // only the label differs from the field name.
                CEngineLog.writeInfo("[APIResponse][CallStatusConferencedEvent] conferenceRst.eventCause: " + callStatusStruc.eventCause);
            }
            // Dispatch happens on every call, including a null argument, so the receiving member
            // gets a message whose fields may never have been set. The dispatch member is spelled
            // m_CallSatusConferencedEvent, unlike the other dispatch members, which matters when
            // searching for it.
            CClientEngineClientIF.m_CallSatusConferencedEvent(msg);
        }

        /// <summary>
        /// Builds a ConnectionClearedEvent for one connection leaving a call. connectionID1 names
        /// the dropped call, device and dialling number, and subjectDevice1 the releasing device;
        /// an additional private-data call ID is also carried. After copying, it resets the
        /// engine-wide pending request call ID if that ID belongs to the dropped call, then
        /// dispatches.
        /// </summary>
        public void CallStatusConnectionClearedEvent(CallStatusChangedEvent callStatusStruc)
        {
            CDataStrucCallStatusEvent.ConnectionClearedEvent ConnectionClearedEvent = new CDataStrucCallStatusEvent.ConnectionClearedEvent();
            // Guards only the copying. The later strRequestCallID check repeats its own null test
            // because it sits outside this block.
            if (callStatusStruc != null)
            {
                ConnectionClearedEvent.dropCallID = callStatusStruc.connectionID1.callID;
                CEngineLog.writeInfo("[APIResponse][CallStatusConnectionClearedEvent] dropCallID: " + ConnectionClearedEvent.dropCallID);
                
                ConnectionClearedEvent.dropDeviceNo = callStatusStruc.connectionID1.deviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusConnectionClearedEvent] dropDeviceNo: " + ConnectionClearedEvent.dropDeviceNo);
                
                ConnectionClearedEvent.dropDiallingNumber = callStatusStruc.connectionID1.diallingNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusConnectionClearedEvent] dropDiallingNumber: " + ConnectionClearedEvent.dropDiallingNumber);
                
                ConnectionClearedEvent.callStatus = callStatusStruc.callStatus;
                CEngineLog.writeInfo("[APIResponse][CallStatusConnectionClearedEvent] callStatus: " + ConnectionClearedEvent.callStatus);
                
                ConnectionClearedEvent.localConnectionInfo = callStatusStruc.localConnectionState1;
                CEngineLog.writeInfo("[APIResponse][CallStatusConnectionClearedEvent] localConnectionInfo: " + ConnectionClearedEvent.localConnectionInfo);

                ConnectionClearedEvent.releasingDevice = callStatusStruc.subjectDevice1;
                CEngineLog.writeInfo("[APIResponse][CallStatusConnectionClearedEvent] releasingDevice: " + ConnectionClearedEvent.releasingDevice);

                // The source field kmeAdditionalDataPrivateCallId is stored in the message field
                // solbetorAdditionalPrivateDataCallId. It is logged under the label
                // kmeAdditionalPrivateDataCallId, so the log label and the message field name
                // differ for the same value.
                ConnectionClearedEvent.solbetorAdditionalPrivateDataCallId = callStatusStruc.kmeAdditionalDataPrivateCallId;
                CEngineLog.writeInfo("[APIResponse][CallStatusConnectionClearedEvent] kmeAdditionalPrivateDataCallId: " + ConnectionClearedEvent.solbetorAdditionalPrivateDataCallId);
            }

            // The null test is repeated here because this check is outside the copying block;
            // without it, a null argument would throw when connectionID1 is read. Example: if
            // strRequestCallID compares equal to the event's connectionID1.callID, say both are
            // call 42, it is reset to null. A cleared event for any other call leaves it
            // untouched.
            if (callStatusStruc != null && CClientEngineClientIF.strRequestCallID == callStatusStruc.connectionID1.callID)
            {
                // The reset runs before dispatch, so whatever m_CallStatusConnectionClearedEvent
                // triggers already sees strRequestCallID as null for the dropped call. Moving the
                // reset after the dispatch would change what that code observes.
                CClientEngineClientIF.strRequestCallID = null;
            }
            // Dispatched unconditionally, so a null argument still reaches the consumer as an
            // unfilled ConnectionClearedEvent.
            CClientEngineClientIF.m_CallStatusConnectionClearedEvent(ConnectionClearedEvent);
        }

        /// <summary>
        /// Builds a DeliveredEvent. Besides the connection and the alerting device, it carries the
        /// calling, called and last-redirection devices; the network devices with their names and
        /// numbers; the associated devices; the consulted device and its name; DID number and name;
        /// broadcast and conference group numbers; call details; event cause; calling and called
        /// device numbers; and feature number. Every field is a direct copy; nothing is computed or
        /// combined.
        /// </summary>
        public void CallStatusDeliveredEvent(CallStatusChangedEvent callStatusStruc)
        {
            CDataStrucCallStatusEvent.DeliveredEvent DeliveredEvent = new CDataStrucCallStatusEvent.DeliveredEvent();
            // When the argument is null, the DeliveredEvent built just above is dispatched with
            // none of these fields copied.
            if (callStatusStruc != null)
            {
                DeliveredEvent.connectionCallID = callStatusStruc.connectionID1.callID;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] connectionCallID: " + DeliveredEvent.connectionCallID);
                
                DeliveredEvent.connectionDeviceNo = callStatusStruc.connectionID1.deviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] connectionDeviceNo: " + DeliveredEvent.connectionDeviceNo );
                
                DeliveredEvent.connectionDiallingNumber = callStatusStruc.connectionID1.diallingNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] connectionDiallingNumber: " + DeliveredEvent.connectionDiallingNumber );
                
                // subjectDevice1 becomes the alerting device in this message.
                DeliveredEvent.alertingDevice = callStatusStruc.subjectDevice1;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] alertingDevice: " + DeliveredEvent.alertingDevice);
                
                DeliveredEvent.callingDevice = callStatusStruc.callingDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] callingDevice: " + DeliveredEvent.callingDevice );
                
                DeliveredEvent.calledDevice = callStatusStruc.calledDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] calledDevice: " + DeliveredEvent.calledDevice );
                
                // The source field redirectionDevice is stored as lastRedirectionDevice here, as
                // it is in the diverted, established and failed messages.
                DeliveredEvent.lastRedirectionDevice = callStatusStruc.redirectionDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] lastRedirectionDevice: " + DeliveredEvent.lastRedirectionDevice );

                DeliveredEvent.localConnectionInfo = callStatusStruc.localConnectionState1;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] localConnectionInfo: " + DeliveredEvent.localConnectionInfo);

                // The network device fields are copied here and the separate network name and
                // number fields further down. They are distinct source fields, each copied on its
                // own, so a consumer reads them independently.
                DeliveredEvent.networkCallingDevice = callStatusStruc.networkCallingDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] networkCallingDevice: " + DeliveredEvent.networkCallingDevice );
                
                DeliveredEvent.networkCalledDevice = callStatusStruc.networkCalledDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] networkCalledDevice: " + DeliveredEvent.networkCalledDevice );
                
                // didNumber and didName are copied only by this handler; no other message in this
                // class carries them.
                DeliveredEvent.didNumber = callStatusStruc.didNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] didNumber: " + DeliveredEvent.didNumber );
                
                DeliveredEvent.didName = callStatusStruc.didName;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] didName: " + DeliveredEvent.didName );
                
                DeliveredEvent.associatedCallingDevice = callStatusStruc.associatedCallingDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] associatedCallingDevice: " + DeliveredEvent.associatedCallingDevice);
                
                DeliveredEvent.associatedCalledDevice = callStatusStruc.associatedCalledDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] associatedCalledDevice: " + DeliveredEvent.associatedCalledDevice);

                // The source fields consultedDevice and consultedName are stored as
                // consultedDeviceID and consultedDeviceName. Only the delivered message carries
                // them.
                DeliveredEvent.consultedDeviceID = callStatusStruc.consultedDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] consultedDeviceID: " + DeliveredEvent.consultedDeviceID);
                
                DeliveredEvent.consultedDeviceName = callStatusStruc.consultedName;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] consultedDeviceName: " + DeliveredEvent.consultedDeviceName);
                
                // Broadcast and conference group numbers are also copied by the established,
                // originated and service-initiated handlers. The transferred handler copies only
                // confGroupNo.
                DeliveredEvent.broadcastGroupNo = callStatusStruc.broadcastGroupNo;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] broadcastGroupNo: " + DeliveredEvent.broadcastGroupNo);
                
                DeliveredEvent.confGroupNo = callStatusStruc.confGroupNo;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] confGroupNo: " + DeliveredEvent.confGroupNo);

                DeliveredEvent.callStatus = callStatusStruc.callStatus;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] callStatus: " + DeliveredEvent.callStatus);
                
                // callDetails is copied only here and in the originated handler.
                DeliveredEvent.callDetails = callStatusStruc.callDetails;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] callDetails: " + DeliveredEvent.callDetails);

                DeliveredEvent.networkCalledName = callStatusStruc.networkCalledName;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] networkCalledName: " + DeliveredEvent.networkCalledName);

                DeliveredEvent.networkCalledNumber = callStatusStruc.networkCalledNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] networkCalledNumber: " + DeliveredEvent.networkCalledNumber);

                DeliveredEvent.networkCallingName = callStatusStruc.networkCallingName;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] networkCallingName: " + DeliveredEvent.networkCallingName);

                DeliveredEvent.networkCallingNumber = callStatusStruc.networkCallingNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] networkCallingNumber: " + DeliveredEvent.networkCallingNumber);

                DeliveredEvent.eventCause = callStatusStruc.eventCause;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] eventCause: " + DeliveredEvent.eventCause);

                // callingDeviceNumber and calledDeviceNumber are separate source fields from
                // callingDevice and calledDevice above, and both forms are passed through
                // unchanged.
                DeliveredEvent.callingDeviceNumber = callStatusStruc.callingDeviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] callingDeviceNumber: " + DeliveredEvent.callingDeviceNumber);

                DeliveredEvent.calledDeviceNumber = callStatusStruc.calledDeviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] calledDeviceNumber: " + DeliveredEvent.calledDeviceNumber);

                // featureNumber is copied here and by the established, failed and transferred
                // handlers.
                DeliveredEvent.featureNumber = callStatusStruc.featureNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusDeliveredEvent] featureNumber: " + DeliveredEvent.featureNumber);
            }

            // Dispatched whether or not the argument was null.
            CClientEngineClientIF.m_CallStatusDeliveredEvent(DeliveredEvent);
        }

        /// <summary>
        /// Builds a DivertedEvent for a call that moved from one device to another. subjectDevice1
        /// becomes the diverting device and subjectDevice2 the new destination. The message also
        /// carries the connection, the calling, called and last-redirection devices, network and
        /// associated devices, parkedDevNo, callStatus, the calling and called device numbers, and
        /// the event cause.
        /// </summary>
        public void CallStatusDivertedEvent(CallStatusChangedEvent callStatusStruc)
        {
            CDataStrucCallStatusEvent.DivertedEvent DivertedEvent = new CDataStrucCallStatusEvent.DivertedEvent();

            // When the argument is null, the DivertedEvent is dispatched with none of these fields
            // copied.
            if (callStatusStruc != null)
            {
                DivertedEvent.connectCallID = callStatusStruc.connectionID1.callID;
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] connectCallID: " + DivertedEvent.connectCallID);

                DivertedEvent.connectDeviceNo = callStatusStruc.connectionID1.deviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] connectDeviceNo: " + DivertedEvent.connectDeviceNo);

                DivertedEvent.connectDiallingNumber = callStatusStruc.connectionID1.diallingNumber;
                // This value is logged under the label connectDeviceNumber, not the message field
                // name connectDiallingNumber, which matters when searching the log for it.
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] connectDeviceNumber: " + DivertedEvent.connectDiallingNumber);

                DivertedEvent.divertingDevice = callStatusStruc.subjectDevice1;
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] divertingDevice: " + DivertedEvent.divertingDevice);

                // subjectDevice2 is read only here and in the transferred handler, where it
                // becomes the transfer-to device.
                DivertedEvent.newDestination = callStatusStruc.subjectDevice2;
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] newDestination: " + DivertedEvent.newDestination);

                DivertedEvent.callingDevice = callStatusStruc.callingDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] callingDevice: " + DivertedEvent.callingDevice);

                DivertedEvent.calledDevice = callStatusStruc.calledDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] calledDevice: " + DivertedEvent.calledDevice);

                DivertedEvent.lastRedirectionDevice = callStatusStruc.redirectionDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] lastRedirectionDevice: " + DivertedEvent.lastRedirectionDevice);

                DivertedEvent.localConnectionInfo = callStatusStruc.localConnectionState1;
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] localConnectionInfo: " + DivertedEvent.localConnectionInfo);

                DivertedEvent.networkCallingDevice = callStatusStruc.networkCallingDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] networkCallingDevice: " + DivertedEvent.networkCallingDevice);

                DivertedEvent.networkCalledDevice = callStatusStruc.networkCalledDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] networkCalledDevice: " + DivertedEvent.networkCalledDevice);

                DivertedEvent.associatedCallingDevice = callStatusStruc.associatedCallingDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] associatedCallingDevice: " + DivertedEvent.associatedCallingDevice);

                DivertedEvent.associatedCalledDevice = callStatusStruc.associatedCalledDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] associatedCalledDevice: " + DivertedEvent.associatedCalledDevice);

                // parkedDevNo is copied only by this handler.
                DivertedEvent.parkedDevNo = callStatusStruc.parkedDevNo;
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] parkedDevNo: " + DivertedEvent.parkedDevNo);

                DivertedEvent.callStatus = callStatusStruc.callStatus;
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] callStatus: " + DivertedEvent.callStatus);

                DivertedEvent.callingDeviceNumber = callStatusStruc.callingDeviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] callingDeviceNumber: " + DivertedEvent.callingDeviceNumber);

                DivertedEvent.calledDeviceNumber = callStatusStruc.calledDeviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] calledDeviceNumber: " + DivertedEvent.calledDeviceNumber);

                DivertedEvent.eventCause = callStatusStruc.eventCause;
                CEngineLog.writeInfo("[APIResponse][CallStatusDivertedEvent] eventCause: " + DivertedEvent.eventCause);
            }
            // Dispatched whether or not the argument was null.
            CClientEngineClientIF.m_CallStatusDivertedEvent(DivertedEvent);
        }
        /// <summary>
        /// Builds an EstablishedEvent, storing subjectDevice1 as the answering device. It carries
        /// the calling, called and last-redirection devices; both the network device fields and the
        /// network name and number fields; associated devices; group numbers; callStatus; calling
        /// and called device numbers; event cause; and feature number. Unlike the delivered
        /// message, it carries no DID, consulted-device or call-detail fields.
        /// </summary>
        public void CallStatusEstablishedEvent(CallStatusChangedEvent callStatusStruc) 
        {
             CDataStrucCallStatusEvent.EstablishedEvent establishedEvent = new CDataStrucCallStatusEvent.EstablishedEvent();

            // When the argument is null, the EstablishedEvent is dispatched with none of these
            // fields copied.
            if (callStatusStruc != null)
            {
                establishedEvent.establishConnectCallID = callStatusStruc.connectionID1.callID;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] establishConnectCallID: " + establishedEvent.establishConnectCallID);
                

                establishedEvent.establishConnectDeviceNo = callStatusStruc.connectionID1.deviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] establishConnectDeviceNo: " + establishedEvent.establishConnectDeviceNo);

                // The message field is spelled establistConnectDiallingNumber, and the log label
                // uses the same spelling.
                establishedEvent.establistConnectDiallingNumber = callStatusStruc.connectionID1.diallingNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] establistConnectDiallingNumber: " + establishedEvent.establistConnectDiallingNumber);

                establishedEvent.answeringDevice = callStatusStruc.subjectDevice1;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] answeringDevice: " + establishedEvent.answeringDevice);
                
                establishedEvent.callingDevice = callStatusStruc.callingDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] callingDevice: " + establishedEvent.callingDevice);
                
                establishedEvent.calledDevice = callStatusStruc.calledDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] calledDevice: " + establishedEvent.calledDevice);
                
                establishedEvent.lastRedirectionDevice = callStatusStruc.redirectionDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] lastRedirectionDevice: " + establishedEvent.lastRedirectionDevice);

                establishedEvent.localConnectionInfo = callStatusStruc.localConnectionState1;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] localConnectionInfo: " + establishedEvent.localConnectionInfo);

                // The network calling device, name and number are copied together here, followed
                // by the called side, whereas the delivered handler copies the network devices
                // first and the names and numbers later. The values reach the message the same way
                // either way.
                establishedEvent.networkCallingDevice = callStatusStruc.networkCallingDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] networkCallingDevice: " + establishedEvent.networkCallingDevice);
                
                establishedEvent.networkCallingName = callStatusStruc.networkCallingName;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] networkCallingName: " + establishedEvent.networkCallingName);
                
                establishedEvent.networkCallingNumber = callStatusStruc.networkCallingNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] networkCallingNumber: " + establishedEvent.networkCallingNumber);
                
                establishedEvent.networkCalledDevice = callStatusStruc.networkCalledDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] networkCalledDevice: " + establishedEvent.networkCalledDevice);
                
                establishedEvent.networkCalledName = callStatusStruc.networkCalledName;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] networkCalledName: " + establishedEvent.networkCalledName);
                
                establishedEvent.networkCalledNumber = callStatusStruc.networkCalledNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] networkCalledNumber: " + establishedEvent.networkCalledNumber);
                
                establishedEvent.associatedCallingDevice = callStatusStruc.associatedCallingDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] associatedCallingDevice: " + establishedEvent.associatedCallingDevice);
                
                establishedEvent.associatedCalledDevice = callStatusStruc.associatedCalledDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] associatedCalledDevice: " + establishedEvent.associatedCalledDevice);
                
                establishedEvent.broadcastGroupNo = callStatusStruc.broadcastGroupNo;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] broadcastGroupNo: " + establishedEvent.broadcastGroupNo);
                
                establishedEvent.confGroupNo = callStatusStruc.confGroupNo;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] confGroupNo: " + establishedEvent.confGroupNo);

                establishedEvent.callStatus = callStatusStruc.callStatus;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] callStatus: " + establishedEvent.callStatus);

                establishedEvent.callingDeviceNumber = callStatusStruc.callingDeviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] callingDeviceNumber: " + establishedEvent.callingDeviceNumber);

                establishedEvent.calledDeviceNumber = callStatusStruc.calledDeviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] calledDeviceNumber: " + establishedEvent.calledDeviceNumber);

                establishedEvent.eventCause = callStatusStruc.eventCause;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] eventCause: " + establishedEvent.eventCause);

                establishedEvent.featureNumber = callStatusStruc.featureNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusEstablishedEvent] featureNumber: " + establishedEvent.featureNumber);
            }

            // Dispatched whether or not the argument was null.
            CClientEngineClientIF.m_CallStatusEstablishedEvent(establishedEvent);
        }

        /// <summary>
        /// Builds a FailedEvent. subjectDevice1 is stored as faillingDevice and callingDevice as
        /// callingDeive. Of the two device-number fields, only calledDeviceNumber is copied;
        /// callingDeviceNumber is not read here. The message also carries redirection, network and
        /// associated devices, callStatus, event cause and feature number.
        /// </summary>
        public void CallStatusFailedEvent(CallStatusChangedEvent callStatusStruc) 
        {
            CDataStrucCallStatusEvent.FailedEvent FailedEvent = new CDataStrucCallStatusEvent.FailedEvent();

            // When the argument is null, the FailedEvent is dispatched with none of these fields
            // copied.
            if (callStatusStruc != null)
            {
                FailedEvent.failedConnectCallID = callStatusStruc.connectionID1.callID;
                CEngineLog.writeInfo("[APIResponse][CallStatusFailedEvent] failedConnectCallID: " + FailedEvent.failedConnectCallID);

                FailedEvent.failedConnectDevNo = callStatusStruc.connectionID1.deviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusFailedEvent] failedConnectDevNo: " + FailedEvent.failedConnectDevNo);

                FailedEvent.failedConnectDiallingNumber = callStatusStruc.connectionID1.diallingNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusFailedEvent] failedConnectDiallingNumber: " + FailedEvent.failedConnectDiallingNumber);

                FailedEvent.faillingDevice = callStatusStruc.subjectDevice1;
                CEngineLog.writeInfo("[APIResponse][CallStatusFailedEvent] faillingDevice: " + FailedEvent.faillingDevice);

                FailedEvent.callingDeive = callStatusStruc.callingDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusFailedEvent] callingDeive: " + FailedEvent.callingDeive);

                FailedEvent.calledDevice = callStatusStruc.calledDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusFailedEvent] calledDevice: " + FailedEvent.calledDevice);

                FailedEvent.lastRedirectionDevice = callStatusStruc.redirectionDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusFailedEvent] lastRedirectionDevice: " + FailedEvent.lastRedirectionDevice);

                FailedEvent.localConnectionInfo = callStatusStruc.localConnectionState1;
                CEngineLog.writeInfo("[APIResponse][CallStatusFailedEvent] localConnectionInfo: " + FailedEvent.localConnectionInfo);

                FailedEvent.networkCallingDevice = callStatusStruc.networkCallingDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusFailedEvent] networkCallingDevice: " + FailedEvent.networkCallingDevice);

                FailedEvent.networkCalledDevice = callStatusStruc.networkCalledDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusFailedEvent] networkCalledDevice: " + FailedEvent.networkCalledDevice);

                FailedEvent.associatedCallingDevice = callStatusStruc.associatedCallingDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusFailedEvent] associatedCallingDevice: " + FailedEvent.associatedCallingDevice);

                FailedEvent.associatedCalledDevice = callStatusStruc.associatedCalledDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusFailedEvent] associatedCalledDevice: " + FailedEvent.associatedCalledDevice);

                FailedEvent.callStatus = callStatusStruc.callStatus;
                CEngineLog.writeInfo("[APIResponse][CallStatusFailedEvent] callStatus: " + FailedEvent.callStatus);

                // Only the called side's device number is copied; this message carries no calling
                // device number.
                FailedEvent.calledDeviceNumber = callStatusStruc.calledDeviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusFailedEvent] calledDeviceNumber: " + FailedEvent.calledDeviceNumber);

                FailedEvent.eventCause = callStatusStruc.eventCause;
                CEngineLog.writeInfo("[APIResponse][CallStatusFailedEvent] eventCause: " + FailedEvent.eventCause);

                FailedEvent.featureNumber = callStatusStruc.featureNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusFailedEvent] featureNumber: " + FailedEvent.featureNumber);
            }

            // Dispatched whether or not the argument was null.
            CClientEngineClientIF.m_CallStatusFailedEvent(FailedEvent);
        }

        /// <summary>
        /// Builds a HeldEvent with the held connection, the holding device from subjectDevice1, the
        /// local connection state, and two separate hold descriptors. It carries no callStatus and
        /// no event cause.
        /// </summary>
        public void CallStatusHeldEvent(CallStatusChangedEvent callStatusStruc)
        {
            CDataStrucCallStatusEvent.HeldEvent heldEvent= new CDataStrucCallStatusEvent.HeldEvent();

            // When the argument is null, the HeldEvent is dispatched with none of these fields
            // copied.
            if (callStatusStruc != null)
            {
                heldEvent.heldConnectionCallID = callStatusStruc.connectionID1.callID;
                CEngineLog.writeInfo("[APIResponse][CallStatusHeldEvent] heldConnectionCallID: " + heldEvent.heldConnectionCallID);

                heldEvent.heldConnectionDeviceNo = callStatusStruc.connectionID1.deviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusHeldEvent] heldConnectionDeviceNo: " + heldEvent.heldConnectionDeviceNo);

                heldEvent.heldConnectionDiallingNumber = callStatusStruc.connectionID1.diallingNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusHeldEvent] heldConnectionDiallingNumber: " + heldEvent.heldConnectionDiallingNumber);

                heldEvent.holdingInfo = callStatusStruc.subjectDevice1;
                CEngineLog.writeInfo("[APIResponse][CallStatusHeldEvent] holdingInfo: " + heldEvent.holdingInfo);

                heldEvent.localConnectionInfo = callStatusStruc.localConnectionState1;
                CEngineLog.writeInfo("[APIResponse][CallStatusHeldEvent] localConnectionInfo: " + heldEvent.localConnectionInfo);
                
                // localConnectionState2 is stored in the message field holdType, while the source
                // field holdType goes to enumHoldType. The message field named holdType therefore
                // does not hold the source holdType; keep the two apart when changing either.
                heldEvent.holdType = callStatusStruc.localConnectionState2;
                CEngineLog.writeInfo("[APIResponse][CallStatusHeldEvent] holdType: " + heldEvent.holdType);

                heldEvent.enumHoldType = callStatusStruc.holdType;
                CEngineLog.writeInfo("[APIResponse][CallStatusHeldEvent] enumHoldType: " + heldEvent.enumHoldType);
            }

            // Dispatched whether or not the argument was null.
            CClientEngineClientIF.m_CallStatusHeldEvent(heldEvent);
        }

        /// <summary>
        /// Does nothing with the event: no message is built, nothing is logged and no
        /// CClientEngineClientIF member is called, so nothing is passed on for this event kind.
        /// </summary>
        public void CallStatusNetworkReachedEvent(CallStatusChangedEvent callStatusStruc) { }

        /// <summary>
        /// Builds an OriginatedEvent. subjectDevice1 is stored as subjectDeviceID. The message
        /// carries the called device and calledDeviceNumber but no calling device, along with
        /// network and associated devices, group numbers, call details and callStatus. It carries
        /// no event cause.
        /// </summary>
        public void CallStatusOriginatedEvent(CallStatusChangedEvent callStatusStruc) 
        {
            CDataStrucCallStatusEvent.OriginatedEvent originatedEvent = new CDataStrucCallStatusEvent.OriginatedEvent();

            // When the argument is null, the OriginatedEvent is dispatched with none of these
            // fields copied.
            if (callStatusStruc != null)
            {
                originatedEvent.originConCallID = callStatusStruc.connectionID1.callID;
                CEngineLog.writeInfo("[APIResponse][CallStatusOriginatedEvent] originConCallID: " + originatedEvent.originConCallID);

                originatedEvent.originConDeviceNo = callStatusStruc.connectionID1.deviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusOriginatedEvent] originConDeviceNo: " + originatedEvent.originConDeviceNo);

                originatedEvent.originConDiallingNumber = callStatusStruc.connectionID1.diallingNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusOriginatedEvent] originConDiallingNumber: " + originatedEvent.originConDiallingNumber);

                originatedEvent.subjectDeviceID = callStatusStruc.subjectDevice1;
                CEngineLog.writeInfo("[APIResponse][CallStatusOriginatedEvent] subjectDeviceID: " + originatedEvent.subjectDeviceID);

                originatedEvent.calledDevice = callStatusStruc.calledDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusOriginatedEvent] calledDevice: " + originatedEvent.calledDevice);

                originatedEvent.localConnectionInfo = callStatusStruc.localConnectionState1;
                CEngineLog.writeInfo("[APIResponse][CallStatusOriginatedEvent] localConnectionInfo: " + originatedEvent.localConnectionInfo);

                originatedEvent.networkCallingDevice = callStatusStruc.networkCallingDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusOriginatedEvent] networkCallingDevice: " + originatedEvent.networkCallingDevice);

                originatedEvent.networkCalledDevice = callStatusStruc.networkCalledDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusOriginatedEvent] networkCalledDevice: " + originatedEvent.networkCalledDevice);

                originatedEvent.associatedCallingDevice = callStatusStruc.associatedCallingDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusOriginatedEvent] associatedCallingDevice: " + originatedEvent.associatedCallingDevice);

                originatedEvent.associatedCalledDevice = callStatusStruc.associatedCalledDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusOriginatedEvent] associatedCalledDevice: " + originatedEvent.associatedCalledDevice);

                originatedEvent.broadcastGroupNo = callStatusStruc.broadcastGroupNo;
                CEngineLog.writeInfo("[APIResponse][CallStatusOriginatedEvent] broadcastGroupNo: " + originatedEvent.broadcastGroupNo);

                originatedEvent.confGroupNo = callStatusStruc.confGroupNo;
                CEngineLog.writeInfo("[APIResponse][CallStatusOriginatedEvent] confGroupNo: " + originatedEvent.confGroupNo);

                originatedEvent.callDetails = callStatusStruc.callDetails;
                CEngineLog.writeInfo("[APIResponse][CallStatusOriginatedEvent] callDetails: " + originatedEvent.callDetails);

                originatedEvent.callStatus = callStatusStruc.callStatus;
                CEngineLog.writeInfo("[APIResponse][CallStatusOriginatedEvent] callStatus: " + originatedEvent.callStatus);

                // Only the called side's device number is copied.
                originatedEvent.calledDeviceNumber = callStatusStruc.calledDeviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusOriginatedEvent] calledDeviceNumber: " + originatedEvent.calledDeviceNumber);
            }

            // Dispatched whether or not the argument was null.
            CClientEngineClientIF.m_CallStatusOriginatedEvent(originatedEvent);
        }

        /// <summary>
        /// Like the network-reached handler, this accepts the event and does nothing: no message,
        /// no log line and no dispatch.
        /// </summary>
        public void CallStatusQueuedEvent(CallStatusChangedEvent callStatusStruc) { }

        /// <summary>
        /// Builds a RetrievedEvent, the smallest of these messages: the retrieved connection, the
        /// retrieving device from subjectDevice1, the local connection state and callStatus.
        /// </summary>
        public void CallStatusRetrievedEvent(CallStatusChangedEvent callStatusStruc) 
        {
            CDataStrucCallStatusEvent.RetrievedEvent retrievedEvent = new CDataStrucCallStatusEvent.RetrievedEvent();

            // When the argument is null, the RetrievedEvent is dispatched with none of these
            // fields copied.
            if (callStatusStruc != null)
            {
                retrievedEvent.retrieveConCallID = callStatusStruc.connectionID1.callID;
                CEngineLog.writeInfo("[APIResponse][CallStatusRetrievedEvent] retrieveConCallID: " + retrievedEvent.retrieveConCallID);
                
                retrievedEvent.retrieveConDeviceNo = callStatusStruc.connectionID1.deviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusRetrievedEvent] retrieveConDeviceNo: " + retrievedEvent.retrieveConDeviceNo);
                
                retrievedEvent.retrieveConDiallingNumber = callStatusStruc.connectionID1.diallingNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusRetrievedEvent] retrieveConDiallingNumber: " + retrievedEvent.retrieveConDiallingNumber);
                
                retrievedEvent.retrievingDevice = callStatusStruc.subjectDevice1;
                CEngineLog.writeInfo("[APIResponse][CallStatusRetrievedEvent] retrievingDevice: " + retrievedEvent.retrievingDevice);
                
                retrievedEvent.localConnectionInfo = callStatusStruc.localConnectionState1;
                CEngineLog.writeInfo("[APIResponse][CallStatusRetrievedEvent] localConnectionInfo: " + retrievedEvent.localConnectionInfo);
                
                retrievedEvent.callStatus = callStatusStruc.callStatus;
                CEngineLog.writeInfo("[APIResponse][CallStatusRetrievedEvent] callStatus: " + retrievedEvent.callStatus);
            }

            // Dispatched whether or not the argument was null.
            CClientEngineClientIF.m_CallStatusRetrievedEvent(retrievedEvent);
        }

        /// <summary>
        /// Builds a ServiceInitiatedEvent. subjectDevice1 is stored as the initiating device. The
        /// network devices are stored under the capitalised names NetworkCalledDeviceID and
        /// NetworkCallingDeviceID, and of the associated devices only the calling one is copied.
        /// The message also carries group numbers and callStatus.
        /// </summary>
        public void CallStatusServiceInitiatedEvent(CallStatusChangedEvent callStatusStruc) 
        {
            CDataStrucCallStatusEvent.ServiceInitiatedEvent serviceInitiatedEvent = new CDataStrucCallStatusEvent.ServiceInitiatedEvent();

            // When the argument is null, the ServiceInitiatedEvent is dispatched with none of
            // these fields copied.
            if (callStatusStruc != null)
            {
                serviceInitiatedEvent.initiatedConnectCallID = callStatusStruc.connectionID1.callID;
                CEngineLog.writeInfo("[APIResponse][CallStatusServiceInitiatedEvent] initiatedConnectCallID: " + serviceInitiatedEvent.initiatedConnectCallID);
                
                serviceInitiatedEvent.initiatedConnectDeviceNo = callStatusStruc.connectionID1.deviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusServiceInitiatedEvent] initiatedConnectDeviceNo: " + serviceInitiatedEvent.initiatedConnectDeviceNo);
                
                serviceInitiatedEvent.initiatedConnectDiallingNumber = callStatusStruc.connectionID1.diallingNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusServiceInitiatedEvent] initiatedConnectDiallingNumber: " + serviceInitiatedEvent.initiatedConnectDiallingNumber);

                serviceInitiatedEvent.initiatingDevice = callStatusStruc.subjectDevice1;
                CEngineLog.writeInfo("[APIResponse][CallStatusServiceInitiatedEvent] initiatingDevice: " + serviceInitiatedEvent.initiatingDevice);
                
                serviceInitiatedEvent.localConnectionInfo = callStatusStruc.localConnectionState1;
                CEngineLog.writeInfo("[APIResponse][CallStatusServiceInitiatedEvent] localConnectionInfo: " + serviceInitiatedEvent.localConnectionInfo);
                
                serviceInitiatedEvent.NetworkCalledDeviceID = callStatusStruc.networkCalledDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusServiceInitiatedEvent] NetworkCalledDeviceID: " + serviceInitiatedEvent.NetworkCalledDeviceID);
                
                serviceInitiatedEvent.NetworkCallingDeviceID = callStatusStruc.networkCallingDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusServiceInitiatedEvent] NetworkCallingDeviceID: " + serviceInitiatedEvent.NetworkCallingDeviceID);
                
                // associatedCalledDevice is not read here, so this message carries only the
                // calling side of the associated pair.
                serviceInitiatedEvent.AssociatedCallingDeviceID = callStatusStruc.associatedCallingDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusServiceInitiatedEvent] AssociatedCallingDeviceID: " + serviceInitiatedEvent.AssociatedCallingDeviceID);
                
                serviceInitiatedEvent.broadcastGroupNo = callStatusStruc.broadcastGroupNo;
                CEngineLog.writeInfo("[APIResponse][CallStatusServiceInitiatedEvent] broadcastGroupNo: " + serviceInitiatedEvent.broadcastGroupNo);
                
                serviceInitiatedEvent.confGroupNo = callStatusStruc.confGroupNo;
                CEngineLog.writeInfo("[APIResponse][CallStatusServiceInitiatedEvent] confGroupNo: " + serviceInitiatedEvent.confGroupNo);
                
                serviceInitiatedEvent.callStatus = callStatusStruc.callStatus;
                CEngineLog.writeInfo("[APIResponse][CallStatusServiceInitiatedEvent] callStatus: " + serviceInitiatedEvent.callStatus);
            }

            // Dispatched whether or not the argument was null.
            CClientEngineClientIF.m_CallStatusServiceInitiatedEvent(serviceInitiatedEvent);
        }

        /// <summary>
        /// Builds a TransferredEvent from two prior calls. connectionID1 becomes the primary old
        /// call and connectionID2 the secondary. subjectDevice1 is the transferring device and
        /// subjectDevice2 the transfer-to device. The transferConnections block is copied slot by
        /// slot, followed by confGroupNo, local connection state, feature number and callStatus.
        /// </summary>
        public void CallStatusTransferredEvent(CallStatusChangedEvent callStatusStruc) 
        {
            CDataStrucCallStatusEvent.TransferredEvent transferredEvent = new CDataStrucCallStatusEvent.TransferredEvent();

            // When the argument is null, the TransferredEvent is dispatched with none of these
            // fields copied.
            if (callStatusStruc != null)
            {
                transferredEvent.primaryOldCallID = callStatusStruc.connectionID1.callID;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] primaryOldCallID: " + transferredEvent.primaryOldCallID);
                
                transferredEvent.primaryOldDeviceNo = callStatusStruc.connectionID1.deviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] primaryOldDeviceNo: " + transferredEvent.primaryOldDeviceNo);
                
                transferredEvent.primaryOldDiallingNumber = callStatusStruc.connectionID1.diallingNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] primaryOldDiallingNumber: " + transferredEvent.primaryOldDiallingNumber);
                
                transferredEvent.secondaryOldCallID = callStatusStruc.connectionID2.callID;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] secondaryOldCallID: " + transferredEvent.secondaryOldCallID);
                
                transferredEvent.secondaryOldDeviceNo = callStatusStruc.connectionID2.deviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] secondaryOldDeviceNo: " + transferredEvent.secondaryOldDeviceNo);
                
                transferredEvent.secondaryOldDiallingNumber = callStatusStruc.connectionID2.diallingNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] secondaryOldDiallingNumber: " + transferredEvent.secondaryOldDiallingNumber);

                transferredEvent.transferingDevice = callStatusStruc.subjectDevice1;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferingDevice: " + transferredEvent.transferingDevice);
                
                transferredEvent.transferToDevice = callStatusStruc.subjectDevice2;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferToDevice: " + transferredEvent.transferToDevice);
                
                // The transferring device's number is taken from the incoming callingDeviceNumber
                // and stored as transferringDeviceNumber.
                transferredEvent.transferringDeviceNumber = callStatusStruc.callingDeviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferringDeviceNumber: " + transferredEvent.transferringDeviceNumber);
                
                // Unlike the conference block, transferConnections has two slots per kind and
                // includes new and old call IDs as well as device and dialling numbers. Source and
                // message use the same member names, so each field maps one to one. Values are
                // written into the message's existing transferConnections member, which must
                // already exist on a new TransferredEvent.
                transferredEvent.transferConnections.associatedNIDDeviceNo1 = callStatusStruc.transferConnections.associatedNIDDeviceNo1;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.associatedNIDDeviceNo1: " + transferredEvent.transferConnections.associatedNIDDeviceNo1);
                
                transferredEvent.transferConnections.associatedNIDDeviceNo2 = callStatusStruc.transferConnections.associatedNIDDeviceNo2;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.associatedNIDDeviceNo2: " + transferredEvent.transferConnections.associatedNIDDeviceNo2);
                
                transferredEvent.transferConnections.associatedNIDNumber1 = callStatusStruc.transferConnections.associatedNIDNumber1;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.associatedNIDNumber1: " + transferredEvent.transferConnections.associatedNIDNumber1);
                
                transferredEvent.transferConnections.associatedNIDNumber2 = callStatusStruc.transferConnections.associatedNIDNumber2;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.associatedNIDNumber2: " + transferredEvent.transferConnections.associatedNIDNumber2);
                
                transferredEvent.transferConnections.endpointDeviceNo1 = callStatusStruc.transferConnections.endpointDeviceNo1;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.endpointDeviceNo1: " + transferredEvent.transferConnections.endpointDeviceNo1);
                
                transferredEvent.transferConnections.endpointDeviceNo2 = callStatusStruc.transferConnections.endpointDeviceNo2;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.endpointDeviceNo2: " + transferredEvent.transferConnections.endpointDeviceNo2);
                
                transferredEvent.transferConnections.endpointNumber1 = callStatusStruc.transferConnections.endpointNumber1;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.endpointNumber1: " + transferredEvent.transferConnections.endpointNumber1);
                
                transferredEvent.transferConnections.endpointNumber2 = callStatusStruc.transferConnections.endpointNumber2;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.endpointNumber2: " + transferredEvent.transferConnections.endpointNumber2);
                
                // The new and old call IDs in this block are separate from primaryOldCallID and
                // secondaryOldCallID above. Both sets are passed through, so a consumer can match
                // old calls to new ones by slot number.
                transferredEvent.transferConnections.newConnectCallID1 = callStatusStruc.transferConnections.newConnectCallID1;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.newConnectCallID1: " + transferredEvent.transferConnections.newConnectCallID1);
                
                transferredEvent.transferConnections.newConnectCallID2 = callStatusStruc.transferConnections.newConnectCallID2;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.newConnectCallID2: " + transferredEvent.transferConnections.newConnectCallID2);
                
                transferredEvent.transferConnections.newConnectDeviceNo1 = callStatusStruc.transferConnections.newConnectDeviceNo1;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.newConnectDeviceNo1: " + transferredEvent.transferConnections.newConnectDeviceNo1);
                
                transferredEvent.transferConnections.newConnectDeviceNo2 = callStatusStruc.transferConnections.newConnectDeviceNo2;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.newConnectDeviceNo2: " + transferredEvent.transferConnections.newConnectDeviceNo2);
                
                transferredEvent.transferConnections.newConnectNumber1 = callStatusStruc.transferConnections.newConnectNumber1;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.newConnectNumber1: " + transferredEvent.transferConnections.newConnectNumber1);
                
                transferredEvent.transferConnections.newConnectNumber2 = callStatusStruc.transferConnections.newConnectNumber2;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.newConnectNumber2: " + transferredEvent.transferConnections.newConnectNumber2);
                
                transferredEvent.transferConnections.oldConnectCallID1 = callStatusStruc.transferConnections.oldConnectCallID1;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.oldConnectCallID1: " + transferredEvent.transferConnections.oldConnectCallID1);
                
                transferredEvent.transferConnections.oldConnectCallID2 = callStatusStruc.transferConnections.oldConnectCallID2;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.oldConnectCallID2: " + transferredEvent.transferConnections.oldConnectCallID2);
                
                transferredEvent.transferConnections.oldConnectDeviceNo1 = callStatusStruc.transferConnections.oldConnectDeviceNo1;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.oldConnectDeviceNo1: " + transferredEvent.transferConnections.oldConnectDeviceNo1);
                
                transferredEvent.transferConnections.oldConnectDeviceNo2 = callStatusStruc.transferConnections.oldConnectDeviceNo2;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.oldConnectDeviceNo2: " + transferredEvent.transferConnections.oldConnectDeviceNo2);
                
                transferredEvent.transferConnections.oldConnectNumber1 = callStatusStruc.transferConnections.oldConnectNumber1;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.oldConnectNumber1: " + transferredEvent.transferConnections.oldConnectNumber1);
                
                transferredEvent.transferConnections.oldConnectNumber2 = callStatusStruc.transferConnections.oldConnectNumber2;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] transferConnections.oldConnectNumber2: " + transferredEvent.transferConnections.oldConnectNumber2);
                
                transferredEvent.confGroupNo = callStatusStruc.confGroupNo;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] confGroupNo: " + transferredEvent.confGroupNo);
                
                transferredEvent.localConnectionInfo = callStatusStruc.localConnectionState1;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] localConnectionInfo: " + transferredEvent.localConnectionInfo);
                
                transferredEvent.featureNumber = callStatusStruc.featureNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] featureNumber: " + transferredEvent.featureNumber);
                
                transferredEvent.callStatus = callStatusStruc.callStatus;
                CEngineLog.writeInfo("[APIResponse][CallStatusTransferredEvent] callStatus: " + transferredEvent.callStatus);
            }

            // Dispatched whether or not the argument was null.
            CClientEngineClientIF.m_CallStatusTransferredEvent(transferredEvent);
        }

        /// <summary>
        /// Builds an UnconferencedEvent. connectionID1 is the primary call and connectionID2 the
        /// secondary. localConnectionState1 and localConnectionState2 give the primary and
        /// secondary connection info, unconferencingDevice names the device, and primaryNumber and
        /// secondaryNumber are stored as primaryNID and secondaryNID. It carries no callStatus and
        /// no event cause.
        /// </summary>
        public void CallStatusUnconferencedEvent(CallStatusChangedEvent callStatusStruc) 
        {
            CDataStrucCallStatusEvent.UnconferencedEvent unconferencedEvent = new CDataStrucCallStatusEvent.UnconferencedEvent();

            // When the argument is null, the UnconferencedEvent is dispatched with none of these
            // fields copied.
            if (callStatusStruc != null)
            {
                unconferencedEvent.primaryCallID = callStatusStruc.connectionID1.callID;
                CEngineLog.writeInfo("[APIResponse][CallStatusUnconferencedEvent] primaryCallID: " + unconferencedEvent.primaryCallID);

                unconferencedEvent.primaryCallDeviceNo = callStatusStruc.connectionID1.deviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusUnconferencedEvent] primaryCallDeviceNo: " + unconferencedEvent.primaryCallDeviceNo);

                unconferencedEvent.primaryCallDiallingNumber = callStatusStruc.connectionID1.diallingNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusUnconferencedEvent] primaryCallDiallingNumber: " + unconferencedEvent.primaryCallDiallingNumber);

                unconferencedEvent.secondaryCallID = callStatusStruc.connectionID2.callID;
                CEngineLog.writeInfo("[APIResponse][CallStatusUnconferencedEvent] secondaryCallID: " + unconferencedEvent.secondaryCallID);
                
                unconferencedEvent.secondaryCallDeviceNo = callStatusStruc.connectionID2.deviceNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusUnconferencedEvent] secondaryCallDeviceNo: " + unconferencedEvent.secondaryCallDeviceNo);
                
                unconferencedEvent.secondaryCallDiallingNumber = callStatusStruc.connectionID2.diallingNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusUnconferencedEvent] secondaryCallDiallingNumber: " + unconferencedEvent.secondaryCallDiallingNumber);
                
                // This handler alone uses localConnectionState1 and localConnectionState2 as a
                // primary and secondary pair. The held handler uses localConnectionState2 for its
                // hold type instead.
                unconferencedEvent.primaryConnectionInfo = callStatusStruc.localConnectionState1;
                CEngineLog.writeInfo("[APIResponse][CallStatusUnconferencedEvent] primaryConnectionInfo: " + unconferencedEvent.primaryConnectionInfo);
                
                unconferencedEvent.secondaryConnectionInfo = callStatusStruc.localConnectionState2;
                CEngineLog.writeInfo("[APIResponse][CallStatusUnconferencedEvent] secondaryConnectionInfo: " + unconferencedEvent.secondaryConnectionInfo);

                unconferencedEvent.unconferenceDevice = callStatusStruc.unconferencingDevice;
                CEngineLog.writeInfo("[APIResponse][CallStatusUnconferencedEvent] unconferenceDevice: " + unconferencedEvent.unconferenceDevice);
                
                // The source fields primaryNumber and secondaryNumber are stored under the NID
                // names in the message.
                unconferencedEvent.primaryNID = callStatusStruc.primaryNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusUnconferencedEvent] primaryNID: " + unconferencedEvent.primaryNID);
                
                unconferencedEvent.secondaryNID = callStatusStruc.secondaryNumber;
                CEngineLog.writeInfo("[APIResponse][CallStatusUnconferencedEvent] secondaryNID: " + unconferencedEvent.secondaryNID);
            }

            // Dispatched whether or not the argument was null.
            CClientEngineClientIF.m_CallStatusUnconferencedEvent(unconferencedEvent);
        }
    }
}
