/*
 * Holds the data for call status events as nested classes made only of public fields, plus the
 * enums those fields use. Each event class has a localConnectionInfo of type
 * CDataStrucMain.LocalConnectionState. Most event classes also carry a CallStatus, and several
 * carry an EventCause. ConferencedEvent and TransferredEvent each create a child object that holds
 * the per-party connection slots. No method here sets or checks a value, so whatever fills an
 * instance decides which fields are meaningful. Unset strings stay null, unset ints stay 0, and
 * unset enums hold their zero value.
 */
using ClientEngine.DataStructure;

namespace ClientEngine.DataStructure
{
    /// <summary>
    /// The outer class has no fields or methods and serves only as a namespace for its nested
    /// types, so code names them as CDataStrucCallStatusEvent.DeliveredEvent and so on.
    /// </summary>
    public class CDataStrucCallStatusEvent
    {
        /// <summary>
        /// DivertedEvent carries the connected call and device, the diverting device and new
        /// destination, and the calling, called and redirection devices. The connected device
        /// appears both as string fields and as the int connectDeviceNo, and nothing here keeps
        /// those forms in step.
        /// </summary>
        public class DivertedEvent
        {
            public string connectCallID;
            public string connectDeviceNumber;
            public int connectDeviceNo;
            public string connectDiallingNumber;
            public string divertingDevice;
            public string newDestination;
            public string callingDevice;
            public string calledDevice;
            public string lastRedirectionDevice;
            /// <summary>
            /// LocalConnectionState comes from CDataStrucMain, and every class in this file whose
            /// name ends in Event has at least one field of that type.
            /// </summary>
            public CDataStrucMain.LocalConnectionState localConnectionInfo;
            public string networkCallingDevice;
            public string networkCalledDevice;
            public int associatedCallingDevice;
            public int associatedCalledDevice;
            public int parkedDevNo; 
            /// <summary>
            /// CallStatus has Idle = 0, so a callStatus that is never assigned reads as Idle rather
            /// than as an unknown state.
            /// </summary>
            public CallStatus callStatus;
            public int callingDeviceNumber;
            public int calledDeviceNumber;
            /// <summary>
            /// EventCause has no member with the value 0, so an eventCause left unassigned holds an
            /// unnamed value; Enum.IsDefined returns false for it.
            /// </summary>
            public EventCause eventCause;
        }
        /// <summary>
        /// UnconferencedEvent describes two calls, primary and secondary, each with its own call
        /// ID, device fields and connection state. Unlike most event classes here, it has no
        /// callStatus field.
        /// </summary>
        public class UnconferencedEvent
        {
            public string primaryCallID;
            public string primaryCallDeviceNumber;
            public int primaryCallDeviceNo;
            public string primaryCallDiallingNumber;
            public string secondaryCallID;
            public string secondaryCallDeviceNumber;
            public int secondaryCallDeviceNo;
            public string secondaryCallDiallingNumber;
            public CDataStrucMain.LocalConnectionState primaryConnectionInfo;
            public CDataStrucMain.LocalConnectionState secondaryConnectionInfo;
            public string unconferenceDevice;
            public string primaryNID;
            public string secondaryNID;
        }
        /// <summary>
        /// RetrievedEvent names the connection that was retrieved, the retrieving device, and the
        /// resulting local and call status.
        /// </summary>
        public class RetrievedEvent
        {
            public string retrieveConCallID;
            public string retrieveConDeviceNumber;
            public int retrieveConDeviceNo;
            public string retrieveConDiallingNumber;
            public string retrievingDevice;
            public CDataStrucMain.LocalConnectionState localConnectionInfo;
            public CallStatus callStatus;
        }
        /// <summary>
        /// ServiceInitiatedEvent mixes lower camel case with the capitalised
        /// NetworkCallingDeviceID, NetworkCalledDeviceID and AssociatedCallingDeviceID, so code
        /// that sets those fields must use exactly that casing.
        /// </summary>
        public class ServiceInitiatedEvent
        {
            public string initiatedConnectCallID;
            public string initiatedConnectDeviceNumber;
            public int initiatedConnectDeviceNo;
            public string initiatedConnectDiallingNumber;
            public string initiatingDevice;
            public CDataStrucMain.LocalConnectionState localConnectionInfo;
            public string NetworkCallingDeviceID;
            public string NetworkCalledDeviceID;
            public int AssociatedCallingDeviceID;
            public int broadcastGroupNo;
            public int confGroupNo;
            public CallStatus callStatus;
        }
        /// <summary>
        /// FailedEvent fields are referenced by the spellings faillingDevice and callingDeive. It
        /// has calledDeviceNumber but no int counterpart for the calling side, unlike DivertedEvent
        /// and EstablishedEvent.
        /// </summary>
        public class FailedEvent
        {
            public string failedConnectCallID;
            public string failedConnectDeviceNumber;
            public int failedConnectDevNo;
            public string failedConnectDiallingNumber;
            public string faillingDevice;
            public string callingDeive;
            public string calledDevice;
            public string lastRedirectionDevice;
            public CDataStrucMain.LocalConnectionState localConnectionInfo;
            public string networkCallingDevice;
            public string networkCalledDevice;
            public int associatedCallingDevice;   
            public int associatedCalledDevice;   
            public CallStatus callStatus;
            public int calledDeviceNumber;
            public EventCause eventCause;
            public int featureNumber;
        }
        /// <summary>
        /// EstablishedEvent carries the most network caller detail of these classes: calling and
        /// called device, name and number. It also carries group numbers and a feature number. The
        /// dialling-number field is named establistConnectDiallingNumber.
        /// </summary>
        public class EstablishedEvent
        {
            public string establishConnectCallID;
            public string establishConnectDeviceNumber;
            public int establishConnectDeviceNo;
            public string establistConnectDiallingNumber;
            public string answeringDevice;
            public string callingDevice;
            public string calledDevice;
            public string lastRedirectionDevice;
            public CDataStrucMain.LocalConnectionState localConnectionInfo;
            public string networkCallingDevice;
            public string networkCallingName;
            public string networkCallingNumber;
            public string networkCalledDevice;
            public string networkCalledNumber;
            public string networkCalledName; 
            public int associatedCallingDevice;
            public int associatedCalledDevice;
            public CallStatus callStatus;
            public int callingDeviceNumber;
            public int calledDeviceNumber;
            public EventCause eventCause;
            public int broadcastGroupNo;
            public int confGroupNo;
            public int featureNumber;
        }
        /// <summary>
        /// ConferenceConnections has four groups of parties: associated NID device, endpoint, new
        /// connection and old connection. Each group has three numbered slots, and each slot pairs
        /// an int device number with a string dialling number, so a party beyond the third has no
        /// place in this type.
        /// </summary>
        public class ConferenceConnections
        {
            public int associatedNIDDeviceDeviceNo1;
            public int associatedNIDDeviceDeviceNo2;
            public int associatedNIDDeviceDeviceNo3;
            public string associatedNIDDeviceDiallingNo1;
            public string associatedNIDDeviceDiallingNo2;
            public string associatedNIDDeviceDiallingNo3;
            public int endpointDeviceDeviceNo1;
            public int endpointDeviceDeviceNo2;
            public int endpointDeviceDeviceNo3;
            public string endpointDeviceDiallingNo1;
            public string endpointDeviceDiallingNo2;
            public string endpointDeviceDiallingNo3;
            public int newConnectionDeviceNo1;
            public int newConnectionDeviceNo2;
            public int newConnectionDeviceNo3;
            public string newConnectionDiallingNo1;
            public string newConnectionDiallingNo2;
            public string newConnectionDiallingNo3;
            public int oldConnectionDeviceNo1;
            public int oldConnectionDeviceNo2;
            public int oldConnectionDeviceNo3;
            public string oldConnectionDiallingNo1;
            public string oldConnectionDiallingNo2;
            public string oldConnectionDiallingNo3;
        }
        /// <summary>
        /// ConferencedEvent names the two calls that existed before the conference as primary and
        /// secondary. It also records the conferencing device and the resulting ConferenceCallID.
        /// </summary>
        public class ConferencedEvent
        {
            public string primaryOldCallID;
            public string primaryOldCallDevNumber;
            public int primaryOldCallDevNo;
            public string primaryOldCallDiallingNumber;
            public string secondaryOldCallID;
            public string secondaryOldCallDevNumber;
            public int secondaryOldCallDevNo;
            public string secondaryOldCallDiallingNumber;
            public string conferencingDevice;
            public CDataStrucMain.LocalConnectionState localConnectionInfo;
            /// <summary>
            /// Creating the child object when the event is constructed means a new ConferencedEvent
            /// never has a null conferenceConnections, so callers can write its slots directly;
            /// assigning null afterwards is still possible.
            /// </summary>
            public ConferenceConnections conferenceConnections = new ConferenceConnections();
            public CallStatus callStatus;
            public string ConferenceCallID;
            public EventCause eventCause;
        }
        /// <summary>
        /// TransferedConnections uses two slots per group instead of three. Unlike
        /// ConferenceConnections, it also records call IDs for the new and old connections.
        /// </summary>
        public class TransferedConnections
        {
            public int associatedNIDDeviceNo1;
            public int associatedNIDDeviceNo2;
            public string associatedNIDNumber1;
            public string associatedNIDNumber2;
            public int endpointDeviceNo1;
            public int endpointDeviceNo2;
            public string endpointNumber1;
            public string endpointNumber2;
            public string newConnectCallID1;
            public string newConnectCallID2;
            public int newConnectDeviceNo1;
            public int newConnectDeviceNo2;
            public string newConnectNumber1;
            public string newConnectNumber2;
            public string oldConnectCallID1;
            public string oldConnectCallID2;
            public int oldConnectDeviceNo1;
            public int oldConnectDeviceNo2;
            public string oldConnectNumber1;
            public string oldConnectNumber2;
        }
        /// <summary>
        /// TransferredEvent pairs the primary and secondary old calls with the transferring device,
        /// the transfer target and its own set of connection slots.
        /// </summary>
        public class TransferredEvent
        {
            public string primaryOldCallID;
            public string primaryOldDeviceNumber;
            public int primaryOldDeviceNo;
            public string primaryOldDiallingNumber;
            public string secondaryOldCallID;
            public string secondaryOldDeviceNumber;
            public int secondaryOldDeviceNo;
            public string secondaryOldDiallingNumber;
            public string transferingDevice;
            public string transferToDevice;
            public int transferringDeviceNumber;
            public int confGroupNo;
            public CDataStrucMain.LocalConnectionState localConnectionInfo;
            /// <summary>
            /// As in ConferencedEvent, this child object is created at construction, so it is
            /// non-null on a fresh instance.
            /// </summary>
            public TransferedConnections transferConnections = new TransferedConnections();
            public CallStatus callStatus;
            public int  featureNumber;
        }
        /// <summary>
        /// DeliveredEvent carries the alerting connection, along with DID and consulted-device
        /// details that no other class here has.
        /// </summary>
        public class DeliveredEvent
        {
            public string connectionCallID;
            public string connectionDeviceNumber;
            public string connectionDiallingNumber;
            public int connectionDeviceNo;
            public string alertingDevice;
            public string calledDevice;
            public string lastRedirectionDevice;
            public CDataStrucMain.LocalConnectionState localConnectionInfo;
            public string networkCallingDevice;
            public string networkCallingName;
            public string networkCalledDevice;
            public string networkCalledName;
            public string didNumber;
            public string didName;
            public int associatedCallingDevice;
            public int associatedCalledDevice;
            public string consultedDeviceID;
            public string consultedDeviceName;
            public int broadcastGroupNo;
            public int confGroupNo;
            /// <summary>
            /// CallDetail starts at 1, so callDetails left unassigned holds 0, which matches no
            /// named member.
            /// </summary>
            public CallDetail callDetails;
            public CallStatus callStatus;
            /// <summary>
            /// These three members are properties with plain get and set over private fields and no
            /// checks, so they hold data the same way as the public fields around them. Unlike
            /// those fields, they cannot be passed as ref or out arguments, and reflection lists
            /// them as properties rather than fields.
            /// </summary>
            private string m_CallingDevice;
            public string callingDevice
            {
                get { return m_CallingDevice; }
                set { m_CallingDevice = value; }
            }
            private string m_NetworkCallingNumber;
            public string networkCallingNumber
            { 
                get { return m_NetworkCallingNumber; }
                set { m_NetworkCallingNumber = value; }
            }
            private string m_NetworkCalledNumber;
            public string networkCalledNumber
            {
                get { return m_NetworkCalledNumber; }
                set { m_NetworkCalledNumber = value; }
            }
            /// <summary>
            /// As in DivertedEvent, an unset eventCause holds 0, which is not a named EventCause.
            /// </summary>
            public EventCause eventCause;
            public int callingDeviceNumber;
            public int calledDeviceNumber;
            public int featureNumber;
        }
        public class OriginatedEvent
        {
            public string originConCallID;
            public string originConDeviceNumber;
            public int originConDeviceNo;
            public string originConDiallingNumber;
            public string subjectDeviceID;
            public string calledDevice;
            public CDataStrucMain.LocalConnectionState localConnectionInfo;
            public string networkCallingDevice;
            public string networkCalledDevice;
            public int associatedCallingDevice;    
            public int associatedCalledDevice;  
            public int broadcastGroupNo;
            public int confGroupNo;
            public CallDetail callDetails;
            public CallStatus callStatus;
            public int calledDeviceNumber;
        }
        /// <summary>
        /// HeldEvent declares holdType with the type LocalConnectionState, while the HoldType enum
        /// value is kept separately in enumHoldType.
        /// </summary>
        public class HeldEvent
        {
            public string heldConnectionCallID;
            public string heldConnectionDeviceNumber;
            public int heldConnectionDeviceNo;
            public string heldConnectionDiallingNumber;
            public string holdingInfo;
            public CDataStrucMain.LocalConnectionState localConnectionInfo;
            public CDataStrucMain.LocalConnectionState holdType;
            public HoldType enumHoldType;

        }
        /// <summary>
        /// ConnectionClearedEvent identifies the dropped connection and the releasing device, plus
        /// one extra call ID string in solbetorAdditionalPrivateDataCallId.
        /// </summary>
        public class ConnectionClearedEvent
        {
            public string dropCallID;
            public string dropDeviceNumber;
            public int dropDeviceNo;
            public string dropDiallingNumber;
            public string releasingDevice;
            public CDataStrucMain.LocalConnectionState localConnectionInfo;
            public CallStatus callStatus;
            public string solbetorAdditionalPrivateDataCallId;
        }
        /// <summary>
        /// Values run from 0 to 11 with no gaps. Casting an int outside that range to CallStatus
        /// throws no exception and yields an unnamed value.
        /// </summary>
        public enum CallStatus
        {
            Idle = 0,
            Busy = 1,
            DND = 2,
            Disconnected = 3,
            Talking = 4,
            Ringing = 5,
            Conferenced = 6,
            Unconferenced = 7,
            Hold = 8,
            OffHook = 9,
            NotValid = 10,
            COBusy = 11
        }
        public enum CallDetail
        {
            Direct = 1,
            IRNA = 2,
            Recall = 3,
            CallBack = 4,
            TimedReminder = 5,
            BroadCasting = 6
        }
        /// <summary>
        /// Consultation is 0, so an enumHoldType that is never set reads as Consultation.
        /// </summary>
        public enum HoldType
        {
            Consultation = 0,
            Normal = 1,
            Exclusive = 2
        }
        /// <summary>
        /// Values run from 1 to 87, and member names mix the Pbx and EventCause_ prefixes. No
        /// member has the value 34: casting 34 succeeds but gives an unnamed value, and ToString
        /// returns "34".
        /// </summary>
        public enum EventCause
        {
            PbxactiveParticipation = 1,
            Pbxalternate = 2,
            EventCause_busy = 3,
            EventCause_callBack = 4,
            PbxcallCancelled = 5,
            PbxcallForwardImmediate = 6,
            PbxcallForwardBusy = 7,
            PbxcallForwardNoAnswer = 8,
            PbxcallForward = 9,
            PbxcallNotAnswered = 10,
            PbxcallPickup = 11,
            PbxcampOn = 12,
            PbxdestNotObtainable = 13,
            PbxEventCause_doNotDisturb = 14,
            PbxincompatibleDestination = 15,
            EventCause_invalidAccountCode = 16,
            PbxkeyOperation = 17,
            Pbxlockout = 18,
            Pbxmaintenance = 19,
            PbxnetworkCongestion = 20,
            PbxnetworkNotObtainable = 21,
            PbxnewCall = 22,
            PbxnoAvailableAgents = 23,
            Pbxoverride = 24,
            EventCause_park = 25,
            Pbxoverflow = 26,
            EventCause_recall = 27,
            Pbxredirected = 28,
            PbxreorderTone = 29,
            PbxresourcesNotAvailable = 30,
            PbxsilentParticipation = 31,
            EventCause_transfer = 32,
            PbxtrunksBusy = 33,
            Pbxblocked = 35,
            PbxcharacterCountReached = 36,
            Pbxconsultation = 37,
            Pbxdistributed = 38,
            EventCause_dTMFDigitDetected = 39,
            EventCause_durationExceeded = 40,
            EventCause_endOfMessageDetected = 41,
            PbxenteringDistribution = 42,
            EventCause_forcedPause = 43,
            EventCause_makeCall = 44,
            PbxmessageSizeExceeded = 45,
            PbxnetworkSignal = 46,
            PbxnextMessage = 47,
            EventCause_normalClearing = 48,
            PbxnoSpeechDetected = 49,
            PbxnumberChanged = 50,
            EventCause_singleStepConference = 51,
            EventCause_singleStepTransfer = 52,
            EventCause_speechDetected = 53,
            PbxswitchingFunctionTerminated = 54,
            PbxterminationCharacterReceived = 55,
            EventCause_timeout = 56,
            PbxaCDBusy = 57,
            PbxaCDForward = 58,
            PbxaCDSaturated = 59,
            PbxalertTimeExpired = 60,
            PbxautoWork = 61,
            PbxcampOnTrunks = 62,
            Pbxconference = 63,
            PbxdestDetected = 64,
            PbxdestOutOfOrder = 65,
            PbxdistributionDelay = 66,
            PbxforcedTransition = 67,
            Pbxintrude = 68,
            PbxinvalidNumberFormat = 69,
            EventCause_joinCall = 70,
            PbxkeyOperationInUse = 71,
            EventCause_makePredictiveCall = 72,
            PbxmessageDurationExceeded = 73,
            PbxmultipleAlerting = 74,
            PbxmultipleQueuing = 75,
            PbxnetworkDialling = 76,
            PbxnetworkOutOfOrder = 77,
            EventCause_normal = 78,
            PbxnotAvaliableBearerService = 79,
            PbxnotSupportedBearerService = 80,
            PbxnumberUnallocated = 81,
            PbxqueueCleared = 82,
            PbxremainsInQueue = 83,
            Pbxreserved = 84,
            PbxselectedTrunkBusy = 85,
            EventCause_suspend = 86,
            PbxunauthorisedBearerService = 87
        }
        /// <summary>
        /// Most values share a name with a nested event class here, such as Delivered with
        /// DeliveredEvent. NetworkReached and Queued are the two values with no class of matching
        /// name.
        /// </summary>
        public enum CallStatusEvent
        {
            Conferenced = 1,
            ConnectionCleared = 2,
            Delivered = 3,
            Diverted = 4,
            Established = 5,
            Failed = 6,
            Held = 7,
            NetworkReached = 8,
            Originated = 9,
            Queued = 10,
            Retrieved = 11,
            ServiceInitiated = 12,
            Transferred = 13,
            Unconferenced = 14
        }
    }
}
