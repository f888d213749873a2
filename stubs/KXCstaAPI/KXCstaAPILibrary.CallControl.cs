// Stand-in for the vendor library KXCstaAPI (KXCstaAPILibrary), which talks to the PBX / CA server and is not rebuilt:
// the call control requests (ClientEngine.APIRequest.CClientEngCallControl). Instead of asking a PBX they change the
// calls the in-process PBX holds (KXCstaAPILibrary.cs) and answer, after the request returned, by LinkResult or the
// request's own result, then raise the CallStatusChangedEvent of each change for the monitored devices of the call
// (and the CallInformationEvent of a ringing device, the ConfGroupStatusEvent of a monitored conference group).
using System;
using System.Collections.Generic;
using System.Xml;
using ClientEngine.DataStructure;

namespace KXCstaAPI
{
    public static partial class KXCstaAPILibrary
    {
        #region Call helpers
        // checks caller / called number of a new call: ErrorCode.OK or the error returned at once
        private static ErrorCode CheckDial(string orgCallNumber, string calledNumber)
        {
            ErrorCode error = CheckExtension(orgCallNumber);
            if (error != ErrorCode.OK)
            {
                return error;
            }
            if (!IsDialString(calledNumber) || calledNumber == orgCallNumber)
            {
                return ErrorCode.InvalidParameter;
            }
            return ErrorCode.OK;
        }

        // a new call of one device, off hook: ServiceInitiated
        private static CStubCall NewCall(string orgCallNumber)
        {
            CStubCall call = new CStubCall();
            call.CallID = NewCallID();
            call.Calling = orgCallNumber;
            CStubParty caller = NewParty(orgCallNumber, CDataStrucMain.LocalConnectionState.Initiated);
            call.CallingDeviceNo = caller.DeviceNo;
            call.Parties.Add(caller);
            m_Calls.Add(call.CallID, call);
            RaiseCallEvent(call, CallStatusEvent.CallStatusServiceInitiated, caller, CDataStrucCallStatusEvent.EventCause.PbxnewCall, null, null);
            return call;
        }

        // the caller dials calledNumber on its call: Originated, then the delivery
        private static void Dial(CStubCall call, CStubParty caller, string calledNumber)
        {
            call.Called = calledNumber;
            call.CalledDeviceNo = NewParty(calledNumber, CDataStrucMain.LocalConnectionState.Null).DeviceNo;
            caller.State = CDataStrucMain.LocalConnectionState.Connected;
            RaiseCallEvent(call, CallStatusEvent.CallStatusOriginated, caller, CDataStrucCallStatusEvent.EventCause.EventCause_makeCall, null, null);
            Deliver(call, caller, calledNumber, false);
        }

        // true when the extension has do-not-disturb on for calls from inside
        private static bool IsDoNotDisturb(XmlElement ext)
        {
            XmlElement fwdDnd = ext["FwdDnd"];
            return fwdDnd != null && Bool(fwdDnd, "intOn") &&
                   EnumOf<CDataStrucMain.IntFwdDNDType>(fwdDnd, "intType") == CDataStrucMain.IntFwdDNDType.DNDInt;
        }

        // The call reaches calledNumber: an extension rings (Delivered) or fails when it is busy or in
        // do-not-disturb (Failed); a conference group joins at once; an outside number is reached over a trunk
        // (NetworkReached, Established).
        private static void Deliver(CStubCall call, CStubParty caller, string calledNumber, bool overrideDnd)
        {
            XmlElement confGroup = ItemBy("ConfGroups/ConfGroup", "number", calledNumber);
            if (confGroup != null)
            {
                JoinConfGroup(call, confGroup);
                return;
            }
            XmlElement ext = Extension(calledNumber);
            if (ext == null)
            {
                CStubParty outside = NewParty(calledNumber, CDataStrucMain.LocalConnectionState.Connected);
                call.Parties.Add(outside);
                Action<CallStatusChangedEvent> network = delegate(CallStatusChangedEvent status)
                {
                    status.networkCalledDevice = calledNumber;
                    status.networkCalledNumber = calledNumber;
                };
                RaiseCallEvent(call, CallStatusEvent.CallStatusNetworkReached, outside, CDataStrucCallStatusEvent.EventCause.PbxnetworkDialling, null, network);
                RaiseCallEvent(call, CallStatusEvent.CallStatusEstablished, outside, CDataStrucCallStatusEvent.EventCause.PbxnewCall, null, network);
                return;
            }
            CStubParty target = NewParty(calledNumber, CDataStrucMain.LocalConnectionState.Alarting);
            bool busy = IsBusy(calledNumber);
            if (busy || (!overrideDnd && IsDoNotDisturb(ext)))
            {
                caller.State = CDataStrucMain.LocalConnectionState.Fail;
                RaiseCallEvent(call, CallStatusEvent.CallStatusFailed, target,
                               busy ? CDataStrucCallStatusEvent.EventCause.EventCause_busy : CDataStrucCallStatusEvent.EventCause.PbxEventCause_doNotDisturb,
                               null, null);
                return;
            }
            caller.State = CDataStrucMain.LocalConnectionState.Connected;
            call.Parties.Add(target);
            RaiseCallEvent(call, CallStatusEvent.CallStatusDelivered, target, CDataStrucCallStatusEvent.EventCause.PbxnewCall, null, null);
            RaiseCallInformation(call, caller, target);
        }

        // the ringing device is told who calls: CallInformationEvent
        private static void RaiseCallInformation(CStubCall call, CStubParty caller, CStubParty target)
        {
            if (!m_MonitoredDevices.Contains(target.Number))
            {
                return;
            }
            XmlElement originator = Extension(call.Calling);
            CallInformationEvent information = new CallInformationEvent();
            information.connectionCallID = call.CallID;
            information.connectionDiallingNumber = target.Number;
            information.connectionDeviceNumber = target.DeviceNo;
            information.callingDeviceNumber = caller.DeviceNo;
            information.callingDiallingNumber = caller.Number;
            information.deviceDeviceNumber = target.DeviceNo;
            information.deviceDiallingNumber = target.Number;
            information.originatorCallingDevice = call.Calling;
            information.originatorCallingNumber = call.Calling;
            information.originatorCallingName = originator != null ? Str(originator, "name") : "";
            information.ascId = OwnAssociation;
            Event(EventType.CallInformationEvent, information);
        }

        // A call to a conference group number: the group joins the call at once (Established) and is occupied.
        private static void JoinConfGroup(CStubCall call, XmlElement confGroup)
        {
            CStubParty group = new CStubParty();
            group.Number = Str(confGroup, "number");
            group.State = CDataStrucMain.LocalConnectionState.Connected;
            call.Parties.Add(group);
            RaiseCallEvent(call, CallStatusEvent.CallStatusEstablished, group, CDataStrucCallStatusEvent.EventCause.PbxnewCall, null,
                           delegate(CallStatusChangedEvent status) { status.confGroupNo = Int(confGroup, "no"); });
            RaiseConfGroupStatus(group.Number);
        }

        // ConfGroupStatusEvent of a monitored conference group whose number joined or left a call
        private static void RaiseConfGroupStatus(string number)
        {
            XmlElement confGroup = ItemBy("ConfGroups/ConfGroup", "number", number);
            if (confGroup == null || !m_MonitoredConfGroups.Contains(number))
            {
                return;
            }
            ConfGroupStatusEvent groupStatus = new ConfGroupStatusEvent();
            groupStatus.GroupNo = Int(confGroup, "no");
            groupStatus.Status = (int)(IsOccupied(confGroup) ? CDataStrucMain.ConfGroupStatus.Occupied : CDataStrucMain.ConfGroupStatus.Free);
            Event(EventType.ConfGroupStatusEvent, groupStatus);
        }

        // the device's connection that is talking with someone
        private static CStubCall ActiveCallOf(string number)
        {
            foreach (CStubCall call in CallsOf(number))
            {
                CStubParty party = PartyOf(call, number);
                if (party.State == CDataStrucMain.LocalConnectionState.Connected)
                {
                    foreach (CStubParty other in OthersOf(call, party))
                    {
                        if (other.State == CDataStrucMain.LocalConnectionState.Connected)
                        {
                            return call;
                        }
                    }
                }
            }
            return null;
        }

        private static bool IsTalking(CStubCall call, CStubParty party)
        {
            return party.State == CDataStrucMain.LocalConnectionState.Connected && ActiveCallOf(party.Number) == call;
        }

        // holds a talking party: Held
        private static void Hold(CStubCall call, CStubParty party, CDataStrucCallStatusEvent.HoldType holdType, CDataStrucCallStatusEvent.EventCause cause)
        {
            party.State = CDataStrucMain.LocalConnectionState.Hold;
            party.HoldType = holdType;
            RaiseCallEvent(call, CallStatusEvent.CallStatusHeld, party, cause, null, delegate(CallStatusChangedEvent status)
            {
                status.localConnectionState2 = party.State;
                status.holdType = party.HoldType;
            });
        }

        // takes a held party back: Retrieved
        private static void Retrieve(CStubCall call, CStubParty party)
        {
            party.State = CDataStrucMain.LocalConnectionState.Connected;
            RaiseCallEvent(call, CallStatusEvent.CallStatusRetrieved, party, CDataStrucCallStatusEvent.EventCause.EventCause_normal, null, null);
        }

        // Consultation (PrepareTransfer / PrepareConference): starts a new call, answers by the result resultOf makes of
        // it, holds the existing call and dials the consulted device on the new call.
        private static ErrorCode Consult(string existingCallNo, string callID, string consultedNumber, int requestId,
                                         ResultType resultType, Func<CStubCall, CClsAbstractResult> resultOf)
        {
            CStubCall heldCall;
            CStubParty heldParty;
            ErrorCode error = FindParty(callID, existingCallNo, out heldCall, out heldParty);
            if (error != ErrorCode.OK)
            {
                return error;
            }
            error = CheckDial(existingCallNo, consultedNumber);
            if (error != ErrorCode.OK)
            {
                return error;
            }
            if (!IsTalking(heldCall, heldParty))
            {
                return Refuse(requestId, FailureOperation, OperationInvalidState);
            }
            CStubCall consultation = NewCall(existingCallNo);
            Result(requestId, resultType, resultOf(consultation));
            Hold(heldCall, heldParty, CDataStrucCallStatusEvent.HoldType.Consultation, CDataStrucCallStatusEvent.EventCause.Pbxconsultation);
            Dial(consultation, consultation.Parties[0], consultedNumber);
            return ErrorCode.OK;
        }

        // Transfer / conference: checks the held and the active call of the same device; ErrorCode.OK or the error
        private static ErrorCode FindHeldAndActive(string heldCallNo, string heldCallID, string activeCallNo, string activeCallID,
                                                   out CStubCall heldCall, out CStubParty heldParty,
                                                   out CStubCall activeCall, out CStubParty activeParty)
        {
            activeCall = null;
            activeParty = null;
            ErrorCode error = FindParty(heldCallID, heldCallNo, out heldCall, out heldParty);
            if (error != ErrorCode.OK)
            {
                return error;
            }
            error = FindParty(activeCallID, activeCallNo, out activeCall, out activeParty);
            if (error != ErrorCode.OK)
            {
                return error;
            }
            if (heldCall == activeCall)
            {
                return ErrorCode.InvalidParameter;
            }
            return ErrorCode.OK;
        }

        // moves the other parties of a held call into another call; the held call ends for its holder
        private static void Join(CStubCall heldCall, CStubParty heldParty, CStubCall activeCall)
        {
            foreach (CStubParty other in OthersOf(heldCall, heldParty))
            {
                heldCall.Parties.Remove(other);
                activeCall.Parties.Add(other);
            }
            heldCall.Parties.Remove(heldParty);
            m_Calls.Remove(heldCall.CallID);
        }

        // An intrusion (ListenIn / BusyOverride / TakeOver): the calling device leaves its failed call (if any) and joins
        // the target's conversation. The target's call; null when there is none to join (then error tells whether the
        // request is refused later or returns an error at once).
        private static CStubCall FindIntrusion(string orgCallNumber, string targetCallNumber, string failedCallID, out ErrorCode error)
        {
            error = ErrorCode.OK;
            if (!IsLoggedIn)
            {
                error = ErrorCode.NotLoggedIn;
                return null;
            }
            if (Extension(orgCallNumber) == null || Extension(targetCallNumber) == null)
            {
                error = ErrorCode.NoSuchDevice;
                return null;
            }
            if (!String.IsNullOrEmpty(failedCallID))
            {
                CStubCall failed = CallOf(failedCallID);
                if (failed == null)
                {
                    error = ErrorCode.NoSuchCall;
                    return null;
                }
                if (PartyOf(failed, orgCallNumber) == null)
                {
                    error = ErrorCode.NoSuchDevice;
                    return null;
                }
            }
            else if (IsBusy(orgCallNumber))
            {
                return null;
            }
            CStubCall targetCall = ActiveCallOf(targetCallNumber);
            if (targetCall != null && PartyOf(targetCall, orgCallNumber) != null)
            {
                return null;
            }
            return targetCall;
        }

        private static CStubParty Intrude(string orgCallNumber, string failedCallID, CStubCall targetCall)
        {
            CStubCall failed = CallOf(failedCallID);
            if (failed != null)
            {
                DropParty(failed, PartyOf(failed, orgCallNumber), CDataStrucCallStatusEvent.EventCause.EventCause_normalClearing);
            }
            CStubParty intruder = NewParty(orgCallNumber, CDataStrucMain.LocalConnectionState.Connected);
            targetCall.Parties.Add(intruder);
            RaiseCallEvent(targetCall, CallStatusEvent.CallStatusEstablished, intruder, CDataStrucCallStatusEvent.EventCause.Pbxintrude, null, null);
            return intruder;
        }

        // ListenIn / BusyOverride / TakeOver: the result resultOf makes of the target's call, then the intrusion; on a
        // TakeOver the target leaves its call
        private static ErrorCode Intrusion(string orgCallNumber, string targetCallNumber, string failedCallID, int requestId, bool takeOver,
                                           ResultType resultType, Func<CStubCall, CClsAbstractResult> resultOf)
        {
            ErrorCode error;
            CStubCall targetCall = FindIntrusion(orgCallNumber, targetCallNumber, failedCallID, out error);
            if (error != ErrorCode.OK)
            {
                return error;
            }
            if (targetCall == null)
            {
                return Refuse(requestId, FailureOperation, OperationInvalidState);
            }
            Result(requestId, resultType, resultOf(targetCall));
            Intrude(orgCallNumber, failedCallID, targetCall);
            if (takeOver)
            {
                DropParty(targetCall, PartyOf(targetCall, targetCallNumber), CDataStrucCallStatusEvent.EventCause.Pbxintrude);
            }
            return ErrorCode.OK;
        }

        // a request the PBX carries out on the device's connection without changing the call (call waiting tone,
        // flash, door opener): LinkResult when the connection is in that state, else refused
        private static ErrorCode LinkInState(string callID, string number, CDataStrucMain.LocalConnectionState state, int requestId)
        {
            CStubCall call;
            CStubParty party;
            ErrorCode error = FindParty(callID, number, out call, out party);
            if (error != ErrorCode.OK)
            {
                return error;
            }
            if (party.State != state)
            {
                return Refuse(requestId, FailureOperation, OperationInvalidState);
            }
            return Link(requestId);
        }

        private static bool IsOffHookAlone(CStubCall call, CStubParty party)
        {
            return call.Parties.Count == 1 && party.State == CDataStrucMain.LocalConnectionState.Initiated;
        }
        #endregion

        #region Make / answer / clear
        public static ErrorCode MakeCall(string orgCallNumber, string calledNumber, string followMeNumber, string reserve, int requestId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckDial(orgCallNumber, calledNumber);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (IsBusy(orgCallNumber))
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                CStubCall call = NewCall(orgCallNumber);
                MakeCallResult result = new MakeCallResult();
                result.CallID = call.CallID;
                Result(requestId, ResultType.MakeCallResult, result);
                Dial(call, call.Parties[0], calledNumber);
                return ErrorCode.OK;
            }
        }

        // MakeCall on a call the device has already started (off hook, CallID); without CallID a new call
        public static ErrorCode SetMakeCall(string orgCallNumber, string CallID, string calledNumber, string followMeNumber, string reserve, int requestId)
        {
            lock (m_Lock)
            {
                if (String.IsNullOrEmpty(CallID))
                {
                    return MakeCall(orgCallNumber, calledNumber, followMeNumber, reserve, requestId);
                }
                ErrorCode error = CheckDial(orgCallNumber, calledNumber);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                CStubCall call;
                CStubParty caller;
                error = FindParty(CallID, orgCallNumber, out call, out caller);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (!IsOffHookAlone(call, caller))
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                MakeCallResult result = new MakeCallResult();
                result.CallID = call.CallID;
                Result(requestId, ResultType.MakeCallResult, result);
                Dial(call, caller, calledNumber);
                return ErrorCode.OK;
            }
        }

        public static ErrorCode DialDigits(string orgCallNumber, string callID, string dialNumber, int requestId)
        {
            lock (m_Lock)
            {
                CStubCall call;
                CStubParty party;
                ErrorCode error = FindParty(callID, orgCallNumber, out call, out party);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (!IsDialString(dialNumber))
                {
                    return ErrorCode.InvalidParameter;
                }
                if (IsOffHookAlone(call, party))
                {
                    Link(requestId);
                    Dial(call, party, dialNumber);
                    return ErrorCode.OK;
                }
                // on a connected call the digits go down the line
                if (party.State != CDataStrucMain.LocalConnectionState.Connected)
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                return Link(requestId);
            }
        }

        public static ErrorCode AnswerCall(string orgCallNumber, string callID, int requestId)
        {
            lock (m_Lock)
            {
                CStubCall call;
                CStubParty party;
                ErrorCode error = FindParty(callID, orgCallNumber, out call, out party);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (party.State != CDataStrucMain.LocalConnectionState.Alarting || IsBusy(orgCallNumber))
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                party.State = CDataStrucMain.LocalConnectionState.Connected;
                Link(requestId);
                RaiseCallEvent(call, CallStatusEvent.CallStatusEstablished, party, CDataStrucCallStatusEvent.EventCause.PbxnewCall, null, null);
                return ErrorCode.OK;
            }
        }

        public static ErrorCode ClearConnection(string clrCallNumber, int clrDeviceID, string callID, int requestId)
        {
            lock (m_Lock)
            {
                CStubCall call;
                CStubParty party;
                ErrorCode error = FindParty(callID, clrCallNumber, out call, out party);
                if (error == ErrorCode.NoSuchDevice && String.IsNullOrEmpty(clrCallNumber))
                {
                    foreach (CStubParty byDevice in call.Parties)
                    {
                        if (byDevice.DeviceNo == clrDeviceID)
                        {
                            party = byDevice;
                            error = ErrorCode.OK;
                        }
                    }
                }
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                Link(requestId);
                DropParty(call, party, CDataStrucCallStatusEvent.EventCause.EventCause_normalClearing);
                return ErrorCode.OK;
            }
        }
        #endregion

        #region Hold / retrieve / split
        public static ErrorCode HoldCall(string orgCallNumber, string callID, int requestId)
        {
            lock (m_Lock)
            {
                CStubCall call;
                CStubParty party;
                ErrorCode error = FindParty(callID, orgCallNumber, out call, out party);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (!IsTalking(call, party))
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                Link(requestId);
                Hold(call, party, CDataStrucCallStatusEvent.HoldType.Normal, CDataStrucCallStatusEvent.EventCause.EventCause_normal);
                return ErrorCode.OK;
            }
        }

        public static ErrorCode RetrieveCall(string retrieveCallNo, string retrieveCallID, int requestId)
        {
            lock (m_Lock)
            {
                CStubCall call;
                CStubParty party;
                ErrorCode error = FindParty(retrieveCallID, retrieveCallNo, out call, out party);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (party.State != CDataStrucMain.LocalConnectionState.Hold || IsBusy(retrieveCallNo))
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                Link(requestId);
                Retrieve(call, party);
                return ErrorCode.OK;
            }
        }

        // alternates between a held and the active call of one device; on a conference it made (the active call)
        // with the call it held before (heldCallID), it splits the conference back into the two calls
        public static ErrorCode SplitCall(string heldCallNo, string heldCallID, string activeCallNo, string activeCallID, int requestId)
        {
            lock (m_Lock)
            {
                CStubJoin joined;
                if (IsLoggedIn && CallOf(heldCallID) == null && activeCallID != null &&
                    m_Conferences.TryGetValue(activeCallID, out joined) && joined.HeldCall.CallID == heldCallID)
                {
                    return Unconference(heldCallNo, activeCallNo, activeCallID, joined, requestId);
                }
                CStubCall heldCall, activeCall;
                CStubParty heldParty, activeParty;
                ErrorCode error = FindHeldAndActive(heldCallNo, heldCallID, activeCallNo, activeCallID,
                                                    out heldCall, out heldParty, out activeCall, out activeParty);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (heldParty.State != CDataStrucMain.LocalConnectionState.Hold || !IsTalking(activeCall, activeParty))
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                Link(requestId);
                Hold(activeCall, activeParty, CDataStrucCallStatusEvent.HoldType.Consultation, CDataStrucCallStatusEvent.EventCause.Pbxalternate);
                Retrieve(heldCall, heldParty);
                return ErrorCode.OK;
            }
        }

        // the calls a conference joined, by the conference's call ID
        private class CStubJoin
        {
            public CStubCall HeldCall;
            public CStubParty HeldParty;
            public List<CStubParty> Joined;
        }

        private static readonly Dictionary<string, CStubJoin> m_Conferences = new Dictionary<string, CStubJoin>();

        // The conferencing device takes the parties of its former held call out of the conference again: the held call
        // comes back (held by the device), the device keeps talking on the conference call. Unconferenced.
        private static ErrorCode Unconference(string heldCallNo, string activeCallNo, string conferenceCallID, CStubJoin joined, int requestId)
        {
            CStubCall conference = CallOf(conferenceCallID);
            if (conference == null)
            {
                m_Conferences.Remove(conferenceCallID);
                return ErrorCode.NoSuchCall;
            }
            CStubParty party = PartyOf(conference, activeCallNo);
            if (party == null || heldCallNo != activeCallNo || joined.HeldParty.Number != heldCallNo)
            {
                return ErrorCode.NoSuchDevice;
            }
            foreach (CStubParty member in joined.Joined)
            {
                if (!conference.Parties.Contains(member))
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
            }
            if (!IsTalking(conference, party) || conference.Parties.Count <= 2)
            {
                return Refuse(requestId, FailureOperation, OperationInvalidState);
            }
            Link(requestId);
            m_Conferences.Remove(conferenceCallID);
            CStubCall heldCall = joined.HeldCall;
            heldCall.Parties.Clear();
            heldCall.Parties.Add(joined.HeldParty);
            foreach (CStubParty member in joined.Joined)
            {
                conference.Parties.Remove(member);
                heldCall.Parties.Add(member);
            }
            m_Calls.Add(heldCall.CallID, heldCall);
            RaiseCallEvent(conference, CallStatusEvent.CallStatusUnconferenced, party, CDataStrucCallStatusEvent.EventCause.Pbxconference, joined.Joined[0],
                           delegate(CallStatusChangedEvent status)
                           {
                               status.connectionID1.callID = heldCall.CallID;
                               status.connectionID1.deviceNumber = joined.HeldParty.DeviceNo;
                               status.connectionID1.diallingNumber = joined.HeldParty.Number;
                               status.connectionID2.callID = conference.CallID;
                               status.connectionID2.deviceNumber = party.DeviceNo;
                               status.connectionID2.diallingNumber = party.Number;
                               status.localConnectionState1 = joined.HeldParty.State;
                               status.localConnectionState2 = party.State;
                               status.unconferencingDevice = party.Number;
                           });
            return ErrorCode.OK;
        }
        #endregion

        #region Transfer / conference
        public static ErrorCode PrepareTransfer(string existingCallNo, string callID, string devCallNumber, int requestId)
        {
            lock (m_Lock)
            {
                return Consult(existingCallNo, callID, devCallNumber, requestId, ResultType.PrepareTransferResult, delegate(CStubCall consultation)
                {
                    PrepareTransferResult result = new PrepareTransferResult();
                    result.initiatedCallInfo = consultation.CallID;
                    return result;
                });
            }
        }

        public static ErrorCode PrepareConference(string existingCallNo, string callID, string consultedDevCallNo, int requestId)
        {
            lock (m_Lock)
            {
                return Consult(existingCallNo, callID, consultedDevCallNo, requestId, ResultType.PrepareConferenceResult, delegate(CStubCall consultation)
                {
                    PrepareConferenceResult result = new PrepareConferenceResult();
                    result.initiatedCallInfo = consultation.CallID;
                    return result;
                });
            }
        }

        // The transferring device leaves; the party it held and the party of its active call talk on the active call.
        public static ErrorCode TransferCall(string heldCallNo, string heldCallID, string activeCallNo, string activeCallID, int requestId)
        {
            lock (m_Lock)
            {
                CStubCall heldCall, activeCall;
                CStubParty heldParty, activeParty;
                ErrorCode error = FindHeldAndActive(heldCallNo, heldCallID, activeCallNo, activeCallID,
                                                    out heldCall, out heldParty, out activeCall, out activeParty);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                List<CStubParty> consulted = OthersOf(activeCall, activeParty);
                if (heldParty.State != CDataStrucMain.LocalConnectionState.Hold || consulted.Count == 0 || OthersOf(heldCall, heldParty).Count == 0)
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                List<CStubParty> transferred = OthersOf(heldCall, heldParty);
                Join(heldCall, heldParty, activeCall);
                activeCall.Parties.Remove(activeParty);
                heldParty.State = CDataStrucMain.LocalConnectionState.Null;
                activeParty.State = CDataStrucMain.LocalConnectionState.Null;

                TransferCallResult result = new TransferCallResult();
                result.CallID = activeCall.CallID;
                result.transferredCallNo = consulted[0].Number;
                result.transferredDeviceNo = consulted[0].DeviceNo;
                Result(requestId, ResultType.TransferCallResult, result);
                RaiseCallEvent(activeCall, CallStatusEvent.CallStatusTransferred, heldParty, CDataStrucCallStatusEvent.EventCause.EventCause_transfer, activeParty,
                               delegate(CallStatusChangedEvent status)
                               {
                                   status.connectionID1.callID = heldCallID;
                                   status.connectionID2.callID = activeCallID;
                                   status.connectionID2.deviceNumber = activeParty.DeviceNo;
                                   status.connectionID2.diallingNumber = activeParty.Number;
                                   status.subjectDevice2 = consulted[0].Number;
                                   status.callingDeviceNumber = heldParty.DeviceNo;
                                   status.transferConnections.oldConnectCallID1 = heldCallID;
                                   status.transferConnections.oldConnectCallID2 = activeCallID;
                                   status.transferConnections.oldConnectDeviceNo1 = transferred[0].DeviceNo;
                                   status.transferConnections.oldConnectNumber1 = transferred[0].Number;
                                   status.transferConnections.oldConnectDeviceNo2 = consulted[0].DeviceNo;
                                   status.transferConnections.oldConnectNumber2 = consulted[0].Number;
                                   status.transferConnections.newConnectCallID1 = activeCall.CallID;
                                   status.transferConnections.newConnectCallID2 = activeCall.CallID;
                                   status.transferConnections.newConnectDeviceNo1 = transferred[0].DeviceNo;
                                   status.transferConnections.newConnectNumber1 = transferred[0].Number;
                                   status.transferConnections.newConnectDeviceNo2 = consulted[0].DeviceNo;
                                   status.transferConnections.newConnectNumber2 = consulted[0].Number;
                                   status.transferConnections.endpointDeviceNo1 = transferred[0].DeviceNo;
                                   status.transferConnections.endpointNumber1 = transferred[0].Number;
                                   status.transferConnections.endpointDeviceNo2 = consulted[0].DeviceNo;
                                   status.transferConnections.endpointNumber2 = consulted[0].Number;
                               });
                return ErrorCode.OK;
            }
        }

        // The conferencing device and the parties of its held and its active call talk together on the active call.
        public static ErrorCode ConferenceCall(string heldCallNo, string heldCallID, string activeCallNo, string activeCallID, int requestId)
        {
            lock (m_Lock)
            {
                CStubCall heldCall, activeCall;
                CStubParty heldParty, activeParty;
                ErrorCode error = FindHeldAndActive(heldCallNo, heldCallID, activeCallNo, activeCallID,
                                                    out heldCall, out heldParty, out activeCall, out activeParty);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (heldParty.State != CDataStrucMain.LocalConnectionState.Hold || !IsTalking(activeCall, activeParty) || OthersOf(heldCall, heldParty).Count == 0)
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                CStubJoin joined = new CStubJoin();
                joined.HeldCall = heldCall;
                joined.HeldParty = heldParty;
                joined.Joined = OthersOf(heldCall, heldParty);
                m_Conferences[activeCall.CallID] = joined;
                Join(heldCall, heldParty, activeCall);

                ConferenceCallResult result = new ConferenceCallResult();
                result.conferenceCallID = activeCall.CallID;
                result.orgCallNumber = activeCallNo;
                Result(requestId, ResultType.ConferenceCallResult, result);
                List<CStubParty> members = activeCall.Parties;
                RaiseCallEvent(activeCall, CallStatusEvent.CallStatusConferenced, activeParty, CDataStrucCallStatusEvent.EventCause.Pbxconference, null,
                               delegate(CallStatusChangedEvent status)
                               {
                                   status.connectionID1.callID = heldCallID;
                                   status.connectionID2.callID = activeCallID;
                                   status.connectionID2.deviceNumber = activeParty.DeviceNo;
                                   status.connectionID2.diallingNumber = activeParty.Number;
                                   status.confConnectCallID = activeCall.CallID;
                                   status.conferenceConnections.endpointDeviceDeviceNo1 = members[0].DeviceNo;
                                   status.conferenceConnections.endpointDeviceDiallingNo1 = members[0].Number;
                                   status.conferenceConnections.newConnectionDeviceNo1 = members[0].DeviceNo;
                                   status.conferenceConnections.newConnectionDiallingNo1 = members[0].Number;
                                   if (members.Count > 1)
                                   {
                                       status.conferenceConnections.endpointDeviceDeviceNo2 = members[1].DeviceNo;
                                       status.conferenceConnections.endpointDeviceDiallingNo2 = members[1].Number;
                                       status.conferenceConnections.newConnectionDeviceNo2 = members[1].DeviceNo;
                                       status.conferenceConnections.newConnectionDiallingNo2 = members[1].Number;
                                   }
                                   if (members.Count > 2)
                                   {
                                       status.conferenceConnections.endpointDeviceDeviceNo3 = members[2].DeviceNo;
                                       status.conferenceConnections.endpointDeviceDiallingNo3 = members[2].Number;
                                       status.conferenceConnections.newConnectionDeviceNo3 = members[2].DeviceNo;
                                       status.conferenceConnections.newConnectionDiallingNo3 = members[2].Number;
                                   }
                               });
                return ErrorCode.OK;
            }
        }

        // The device's partner is passed to a voice mail group; the device leaves the call.
        public static ErrorCode TransferToVM(string existingCallNo, string callID, string consultedDevCallNo, string MailBoxNo, int requestId)
        {
            lock (m_Lock)
            {
                CStubCall call;
                CStubParty party;
                ErrorCode error = FindParty(callID, existingCallNo, out call, out party);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (ItemBy("VMGroups/VMGroup", "number", consultedDevCallNo) == null)
                {
                    return ErrorCode.InvalidParameter;
                }
                if (OthersOf(call, party).Count == 0)
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                CStubParty voiceMail = NewParty(consultedDevCallNo, CDataStrucMain.LocalConnectionState.Connected);
                call.Parties.Remove(party);
                party.State = CDataStrucMain.LocalConnectionState.Null;
                call.Parties.Add(voiceMail);

                TransferToVMResult result = new TransferToVMResult();
                result.CallID = call.CallID;
                result.transferredCallNo = voiceMail.Number;
                result.transferredDeviceNo = voiceMail.DeviceNo;
                Result(requestId, ResultType.TransferToVMResult, result);
                RaiseCallEvent(call, CallStatusEvent.CallStatusTransferred, party, CDataStrucCallStatusEvent.EventCause.EventCause_transfer, party,
                               delegate(CallStatusChangedEvent status)
                               {
                                   status.subjectDevice2 = voiceMail.Number;
                                   status.callingDeviceNumber = party.DeviceNo;
                               });
                return ErrorCode.OK;
            }
        }
        #endregion

        #region Pickup / redirect / park
        public static ErrorCode CallPickup(string pickedUpCallNo, string callID, string requestingCallNo, int requestId)
        {
            lock (m_Lock)
            {
                CStubCall call;
                CStubParty ringing;
                ErrorCode error = FindParty(callID, pickedUpCallNo, out call, out ringing);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (Extension(requestingCallNo) == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                if (ringing.State != CDataStrucMain.LocalConnectionState.Alarting || IsBusy(requestingCallNo))
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                Link(requestId);
                call.Parties.Remove(ringing);
                ringing.State = CDataStrucMain.LocalConnectionState.Null;
                CStubParty picker = NewParty(requestingCallNo, CDataStrucMain.LocalConnectionState.Connected);
                call.Parties.Add(picker);
                RaiseCallEvent(call, CallStatusEvent.CallStatusDiverted, ringing, CDataStrucCallStatusEvent.EventCause.PbxcallPickup, ringing,
                               delegate(CallStatusChangedEvent status) { status.subjectDevice2 = requestingCallNo; });
                RaiseCallEvent(call, CallStatusEvent.CallStatusEstablished, picker, CDataStrucCallStatusEvent.EventCause.PbxcallPickup, null, null);
                return ErrorCode.OK;
            }
        }

        public static ErrorCode RedirectCall(string divertedCallNo, string destinationNumber, bool flg, string callID, int requestId)
        {
            lock (m_Lock)
            {
                CStubCall call;
                CStubParty ringing;
                ErrorCode error = FindParty(callID, divertedCallNo, out call, out ringing);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (!IsDialString(destinationNumber) || destinationNumber == divertedCallNo)
                {
                    return ErrorCode.InvalidParameter;
                }
                List<CStubParty> callers = OthersOf(call, ringing);
                if (ringing.State != CDataStrucMain.LocalConnectionState.Alarting || callers.Count == 0)
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                Link(requestId);
                call.Parties.Remove(ringing);
                ringing.State = CDataStrucMain.LocalConnectionState.Null;
                RaiseCallEvent(call, CallStatusEvent.CallStatusDiverted, ringing, CDataStrucCallStatusEvent.EventCause.Pbxredirected, ringing,
                               delegate(CallStatusChangedEvent status)
                               {
                                   status.subjectDevice2 = destinationNumber;
                                   status.redirectionDevice = divertedCallNo;
                               });
                Deliver(call, callers[0], destinationNumber, false);
                return ErrorCode.OK;
            }
        }

        // the parking device leaves; its partner waits on the park device (parkToDeviceNo, 0 = the first free one)
        public static ErrorCode ParkCall(string parkingCallNo, string parkingCallID, int parkToDeviceNo, int requestId)
        {
            lock (m_Lock)
            {
                CStubCall call;
                CStubParty parker;
                ErrorCode error = FindParty(parkingCallID, parkingCallNo, out call, out parker);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement park = null;
                foreach (XmlElement candidate in Items("ParkDevices/Park"))
                {
                    bool inUse = false;
                    foreach (CStubCall other in m_Calls.Values)
                    {
                        foreach (CStubParty waiting in other.Parties)
                        {
                            inUse |= waiting.DeviceNo == Int(candidate, "device");
                        }
                    }
                    if ((parkToDeviceNo == 0 && !inUse) || Int(candidate, "device") == parkToDeviceNo)
                    {
                        park = candidate;
                        if (inUse)
                        {
                            return Refuse(requestId, FailureOperation, OperationInvalidState);
                        }
                        break;
                    }
                }
                if (park == null)
                {
                    return parkToDeviceNo == 0 ? Refuse(requestId, FailureOperation, OperationInvalidState) : ErrorCode.InvalidParameter;
                }
                if (!IsTalking(call, parker))
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                Link(requestId);
                CStubParty parked = new CStubParty();
                parked.Number = Str(park, "area");
                parked.DeviceNo = Int(park, "device");
                parked.State = CDataStrucMain.LocalConnectionState.Connected;
                call.Parties.Remove(parker);
                parker.State = CDataStrucMain.LocalConnectionState.Null;
                call.Parties.Add(parked);
                RaiseCallEvent(call, CallStatusEvent.CallStatusDiverted, parker, CDataStrucCallStatusEvent.EventCause.EventCause_park, parker,
                               delegate(CallStatusChangedEvent status)
                               {
                                   status.subjectDevice2 = parked.Number;
                                   status.parkedDevNo = parked.DeviceNo;
                               });
                return ErrorCode.OK;
            }
        }

        public static ErrorCode ParkRetrieve(int pickedUpDevNo, string pickedUpCallID, string requestingCallNo, int requestId)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                CStubCall call = CallOf(pickedUpCallID);
                if (call == null)
                {
                    return ErrorCode.NoSuchCall;
                }
                CStubParty parked = null;
                foreach (CStubParty party in call.Parties)
                {
                    if (party.DeviceNo == pickedUpDevNo && ItemBy("ParkDevices/Park", "device", pickedUpDevNo) != null)
                    {
                        parked = party;
                    }
                }
                if (parked == null || Extension(requestingCallNo) == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                if (IsBusy(requestingCallNo))
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                Link(requestId);
                call.Parties.Remove(parked);
                CStubParty requester = NewParty(requestingCallNo, CDataStrucMain.LocalConnectionState.Connected);
                call.Parties.Add(requester);
                RaiseCallEvent(call, CallStatusEvent.CallStatusEstablished, requester, CDataStrucCallStatusEvent.EventCause.EventCause_park, null, null);
                return ErrorCode.OK;
            }
        }
        #endregion

        #region Busy target: call back / call waiting / DND override / intrusion
        public static ErrorCode CallBack(string orgCallNumber, string callID, int requestId)
        {
            lock (m_Lock)
            {
                CStubCall call;
                CStubParty party;
                ErrorCode error = FindParty(callID, orgCallNumber, out call, out party);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (party.State != CDataStrucMain.LocalConnectionState.Fail || Extension(call.Called) == null)
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                XmlElement callBackSet = AddChild(Extension(call.Called), "CallBack");
                Put(callBackSet, "from", orgCallNumber);
                CallBackResult result = new CallBackResult();
                result.targetCallNumber = call.Called;
                Result(requestId, ResultType.CallBackResult, result);
                CallBackMessageEvent message = new CallBackMessageEvent();
                message.targetCallNo = call.Called;
                message.originatingCallNo = orgCallNumber;
                message.callBackSetFlg = true;
                message.ascId = OwnAssociation;
                Event(EventType.CallbackMessageEvent, message);
                return ErrorCode.OK;
            }
        }

        // the call back the PBX offers (reqDev asked for trDev) is taken up: reqDev calls trDev again
        public static ErrorCode CallBackInvoke(string reqDev, string trDev, int cbid, int requestId, int emergencyButtonId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckDial(reqDev, trDev);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (IsBusy(reqDev))
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                XmlElement target = Extension(trDev);
                if (target != null)
                {
                    foreach (XmlElement callBackSet in Items(target, "CallBack"))
                    {
                        if (Str(callBackSet, "from") == reqDev)
                        {
                            target.RemoveChild(callBackSet);
                        }
                    }
                }
                Link(requestId);
                CStubCall call = NewCall(reqDev);
                Dial(call, call.Parties[0], trDev);
                return ErrorCode.OK;
            }
        }

        public static ErrorCode CallWaiting(string orgCallNumber, string callID, int requestId)
        {
            lock (m_Lock)
            {
                return LinkInState(callID, orgCallNumber, CDataStrucMain.LocalConnectionState.Fail, requestId);
            }
        }

        public static ErrorCode DNDOverride(string orgCallNumber, string callID, int requestId)
        {
            lock (m_Lock)
            {
                CStubCall call;
                CStubParty party;
                ErrorCode error = FindParty(callID, orgCallNumber, out call, out party);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement target = Extension(call.Called);
                if (party.State != CDataStrucMain.LocalConnectionState.Fail || target == null || !IsDoNotDisturb(target) || IsBusy(call.Called))
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                Link(requestId);
                Deliver(call, party, call.Called, true);
                return ErrorCode.OK;
            }
        }

        public static ErrorCode ListenIn(string orgCallNumber, bool flg, string targetCallNumber, string failedCallID, int requestId)
        {
            lock (m_Lock)
            {
                return Intrusion(orgCallNumber, targetCallNumber, failedCallID, requestId, false, ResultType.ListenInResult, delegate(CStubCall targetCall)
                {
                    ListenInResult result = new ListenInResult();
                    result.intrudeCallID = targetCall.CallID;
                    result.orgCallNumber = orgCallNumber;
                    return result;
                });
            }
        }

        public static ErrorCode BusyOverride(string orgCallNumber, bool flg, string targetCallNumber, string failedCallID, int requestId)
        {
            lock (m_Lock)
            {
                return Intrusion(orgCallNumber, targetCallNumber, failedCallID, requestId, false, ResultType.BusyOverrideResult, delegate(CStubCall targetCall)
                {
                    BusyOverrideResult result = new BusyOverrideResult();
                    result.intrudeCallID = targetCall.CallID;
                    result.orgCallNumber = orgCallNumber;
                    return result;
                });
            }
        }

        // the calling device takes the target's place in its conversation
        public static ErrorCode TakeOver(string orgCallNumber, bool flg, string targetCallNumber, string failedCallID, int requestId)
        {
            lock (m_Lock)
            {
                return Intrusion(orgCallNumber, targetCallNumber, failedCallID, requestId, true, ResultType.TakeOverResult, delegate(CStubCall targetCall)
                {
                    TakeOverResult result = new TakeOverResult();
                    result.CallID = targetCall.CallID;
                    result.orgCallNumber = orgCallNumber;
                    return result;
                });
            }
        }
        #endregion

        #region Messages, in-call operations
        // the device leaves a message waiting indication on its partner in the call
        public static ErrorCode LeaveMessageWaiting(string orgCallNumber, string callID, int requestId)
        {
            lock (m_Lock)
            {
                CStubCall call;
                CStubParty party;
                ErrorCode error = FindParty(callID, orgCallNumber, out call, out party);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                string target = party.Number == call.Calling ? call.Called : call.Calling;
                XmlElement targetExt = Extension(target);
                if (targetExt == null)
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                bool left = false;
                foreach (XmlElement messageWaiting in Items(targetExt, "MessageWaiting"))
                {
                    left |= Str(messageWaiting, "from") == orgCallNumber;
                }
                if (!left)
                {
                    Put(AddChild(targetExt, "MessageWaiting"), "from", orgCallNumber);
                }
                LeaveMessageWaitingResult result = new LeaveMessageWaitingResult();
                result.tergetCallNo = target;
                Result(requestId, ResultType.LeaveMessageWaitingResult, result);
                RaiseMessageWaiting(target, orgCallNumber, true);
                return ErrorCode.OK;
            }
        }

        // orgCallNumber takes back the message waiting indication it left on targetCallNumber
        public static ErrorCode DeleteMessageWaiting(string orgCallNumber, string targetCallNumber, int requestId)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                XmlElement targetExt = Extension(targetCallNumber);
                if (Extension(orgCallNumber) == null || targetExt == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                XmlElement left = null;
                foreach (XmlElement messageWaiting in Items(targetExt, "MessageWaiting"))
                {
                    if (Str(messageWaiting, "from") == orgCallNumber)
                    {
                        left = messageWaiting;
                    }
                }
                if (left == null)
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                targetExt.RemoveChild(left);
                Link(requestId);
                RaiseMessageWaiting(targetCallNumber, orgCallNumber, false);
                return ErrorCode.OK;
            }
        }

        private static void RaiseMessageWaiting(string target, string leftBy, bool on)
        {
            MessageWaitingEvent messageWaiting = new MessageWaitingEvent();
            messageWaiting.targetCallNo = target;
            messageWaiting.deviceForMessageCallNo = leftBy;
            messageWaiting.messageWaitingOnFlg = on;
            Event(EventType.MessageWaitingEvent, messageWaiting);
        }

        public static ErrorCode SendDTMF(string connectionCallNo, int connectionDevNo, string callID, string sendCharacter, int requestId)
        {
            lock (m_Lock)
            {
                CStubCall call;
                CStubParty party;
                ErrorCode error = FindParty(callID, connectionCallNo, out call, out party);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (!IsDialString(sendCharacter) || (connectionDevNo != 0 && connectionDevNo != party.DeviceNo))
                {
                    return ErrorCode.InvalidParameter;
                }
                if (party.State != CDataStrucMain.LocalConnectionState.Connected)
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                return Link(requestId);
            }
        }

        public static ErrorCode SendFlash(string connectionCallNo, string callID, int requestId)
        {
            lock (m_Lock)
            {
                return LinkInState(callID, connectionCallNo, CDataStrucMain.LocalConnectionState.Connected, requestId);
            }
        }

        public static ErrorCode TollChange(string orgCallNumber, string callID, int tolLevel, int requestId)
        {
            lock (m_Lock)
            {
                CStubCall call;
                CStubParty party;
                ErrorCode error = FindParty(callID, orgCallNumber, out call, out party);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (tolLevel < 0)
                {
                    return ErrorCode.InvalidParameter;
                }
                return Link(requestId);
            }
        }

        // two-way recording of the device's conversation into a voice mail group
        public static ErrorCode TwoWayRec(string connectionCallNo, string callID, string vmGroupExtNo, int requestId)
        {
            lock (m_Lock)
            {
                CStubCall call;
                CStubParty party;
                ErrorCode error = FindParty(callID, connectionCallNo, out call, out party);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (ItemBy("VMGroups/VMGroup", "number", vmGroupExtNo) == null)
                {
                    return ErrorCode.InvalidParameter;
                }
                if (!IsTalking(call, party))
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                return Link(requestId);
            }
        }

        public static ErrorCode DoorOpen(string orgCallNumber, string callID, int requestId)
        {
            lock (m_Lock)
            {
                return LinkInState(callID, orgCallNumber, CDataStrucMain.LocalConnectionState.Connected, requestId);
            }
        }

        // a button of the telephone is pressed; the PBX reports it to the device's monitor
        public static ErrorCode ButtonPress(string buttonPressExtNo, int button, int requestId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(buttonPressExtNo);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                Link(requestId);
                if (m_MonitoredDevices.Contains(buttonPressExtNo))
                {
                    ButtonPressEvent pressed = new ButtonPressEvent();
                    pressed.extensionNo = buttonPressExtNo;
                    pressed.button = button;
                    Event(EventType.ButtonPressEvent, pressed);
                }
                return ErrorCode.OK;
            }
        }

        // the calls of a device, one entry per connection
        public static ErrorCode GetCallInfo(string devCallNumber, int requestId, int asscID)
        {
            lock (m_Lock)
            {
                if (Session(asscID) == null)
                {
                    return ErrorCode.NotLoggedIn;
                }
                if (Extension(devCallNumber) == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                GetCallInfoResult reply = new GetCallInfoResult();
                reply.asscID = asscID;
                foreach (CStubCall call in CallsOf(devCallNumber))
                {
                    foreach (CStubParty party in call.Parties)
                    {
                        CallInfo info = new CallInfo();
                        info.CallID = call.CallID;
                        info.deviceCallNo = party.Number;
                        info.localCallState = party.State;
                        reply.listCallInfo.Add(info);
                    }
                }
                return Reply(requestId, ReplyType.GetCallInfoReply, reply);
            }
        }
        #endregion
    }
}
