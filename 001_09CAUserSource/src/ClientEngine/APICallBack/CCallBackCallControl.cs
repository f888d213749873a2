/*
 * Turns call-control request completions into result objects and hands each one to the client
 * interface. Each handler creates the matching CDataStructCallControl result and copies in the
 * result code. Where a result object is passed, it copies fields from it; some handlers instead
 * read values that CRequestIdController stored under reqID. Every handler logs the request id and
 * result through CEngineLog, calls RemoveFunctionID on the id (GetCallInfo only conditionally),
 * and then calls the matching m_…Return member of CClientEngineClientIF. Reads from
 * CRequestIdController must come before RemoveFunctionID, because removal discards what was stored
 * under that id.
 */
using System;
using LoggerIF;
using ClientEngine.Controller;
using ClientEngine.DataStructure;

namespace ClientEngine.APICallBack
{
    /// <summary>
    /// Has no fields, so any instance gives the same results; all the state it touches lives in the
    /// static members of CRequestIdController and CClientEngineClientIF.
    /// </summary>
    class CCallBackCallControl
    {
        /// <summary>
        /// Receives the completion of an answer request identified by reqID. The result carries no
        /// call id, so it comes from the registry entry for the request.
        /// </summary>
        public void AnswerCall_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            // Console tracing appears in only some handlers; the CEngineLog lines below are the
            // record every handler writes.
            Console.WriteLine("[CCBCallControl]AnswerCall_CallBack");

            CDataStructCallControl.AnswerCall answer = new CDataStructCallControl.AnswerCall();
            answer.reqResult = reqResult;

            // CallID comes from the registry entry for reqID, not from the server reply, so this
            // read must happen before the RemoveFunctionID call below.
            answer.CallID = CRequestIdController.GetExtensionNumber(reqID);

            CEngineLog.writeInfo("[APIResponse][AnswerCall_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][AnswerCall_CallBack] reqResult: " + reqResult);

            // Drops the registry entry before the client is notified, so any lookup of this reqID
            // made from inside the client callback no longer finds the stored values.
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_AnswerCallReturn(answer);
        }

        /// <summary>
        /// Handles the completion of a clear-connection request. It fills in both the request id
        /// and the call id kept for it, so the client can match the answer to the request it made.
        /// </summary>
        public void ClearConnection_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            Console.WriteLine("[CCBCallControl]ClearConnection_CallBack");

            CDataStructCallControl.ClearConnection clearConnection = new CDataStructCallControl.ClearConnection();
            clearConnection.reqResult = reqResult;

            // Unlike most handlers here, this one returns reqID itself to the client, which is the
            // only way the client can tell apart several clear requests on the same call.
            clearConnection.RequestID = reqID;
            // Read from the registry while the entry still exists; RemoveFunctionID further down
            // deletes it.
            clearConnection.CallID = CRequestIdController.GetExtensionNumber(reqID);

            CEngineLog.writeInfo("[APIResponse][ClearConnection_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][ClearConnection_CallBack] reqResult: " + reqResult);

            // Only a failed request resets the shared CClientEngineClientIF.strRequestCallID to
            // null. On success the field keeps whatever value it already holds.
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail)
            {
                CClientEngineClientIF.strRequestCallID = null;
            }

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_ClearConnectionReturn(clearConnection);
        }

        public void DialDigits_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            Console.WriteLine("[CCBCallControl]DialDigits_CallBack");

            CDataStructCallControl.DialDigits dialDigits = new CDataStructCallControl.DialDigits();
            dialDigits.reqResult = reqResult;

            dialDigits.CallID = CRequestIdController.GetExtensionNumber(reqID);

            CEngineLog.writeInfo("[APIResponse][DialDigits_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][DialDigits_CallBack] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_DialDigitsReturn(dialDigits);
        }

        /// <summary>
        /// Handles the completion of an outgoing call request. It returns the request type saved
        /// when the request was sent, plus the new call id when the server supplies one.
        /// </summary>
        public void MakeCall_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, KXCstaAPI.CClsAbstractResult absResult)
        {
            Console.WriteLine("[CCBCallControl]MakeCall_CallBack");
            CDataStructCallControl.MakeCall makeCall = new CDataStructCallControl.MakeCall();
            makeCall.reqResult = reqResult;
            // The saved request type lets the client tell which of its requests led to this
            // result, since several kinds of request can end here. It must be read before the
            // entry is removed.
            makeCall.requestType = CRequestIdController.GetSavedRequestType(reqID);

            CEngineLog.writeInfo("[APIResponse][MakeCall_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][MakeCall_CallBack] reqResult: " + reqResult);

            // On failure or without a reply object, CallID keeps its default value; the client
            // gets the result code and request type anyway.
            if (absResult != null)
            {
                // The cast assumes the result is a MakeCallResult. Any other CClsAbstractResult
                // subtype would throw InvalidCastException before the client is notified and
                // before the id is removed.
                makeCall.CallID = ((KXCstaAPI.MakeCallResult)absResult).CallID;
                CEngineLog.writeInfo("[APIResponse][MakeCall_CallBack] CallID: " + makeCall.CallID);
            }

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_MakeCallReturn(makeCall);
        }

        /// <summary>
        /// Reports only the result code. No registry values are read, so the removal below has no
        /// ordering constraint within this method.
        /// </summary>
        public void CallWaiting_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            CDataStructCallControl.CallWaiting callWaiting = new CDataStructCallControl.CallWaiting();
            callWaiting.reqResult = reqResult;

            CEngineLog.writeInfo("[APIResponse][CallWaiting_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][CallWaiting_CallBack] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_CallWaitingReturn(callWaiting);
        }

        /// <summary>
        /// Has the same shape as CallWaiting_CallBack: result code only, then the registry entry is
        /// removed and the client is notified.
        /// </summary>
        public void DNDOverride_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            CDataStructCallControl.DNDOverride dndOverride = new CDataStructCallControl.DNDOverride();
            dndOverride.reqResult = reqResult;

            CEngineLog.writeInfo("[APIResponse][DNDOverride_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][DNDOverride_CallBack] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_DNDOverrideReturn(dndOverride);
        }

        /// <summary>
        /// Returns the target number from a CallBackResult when one is given. Otherwise
        /// targetCallNumber keeps its default and only the result code is meaningful.
        /// </summary>
        public void CallBack_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, KXCstaAPI.CClsAbstractResult absResult)
        {
            CDataStructCallControl.CallBack callBack = new CDataStructCallControl.CallBack();
            callBack.reqResult = reqResult;

            CEngineLog.writeInfo("[APIResponse][CallBack_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][CallBack_CallBack] reqResult: " + reqResult);

            if (absResult != null)
            {
                // The cast to CallBackResult throws if the server passed another result subtype;
                // the null check above does not guard against that.
                callBack.targetCallNumber = ((KXCstaAPI.CallBackResult)absResult).targetCallNumber;
                CEngineLog.writeInfo("[APIResponse][CallBack_CallBack] reqResult: " + reqResult);
            }

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_CallBackReturn(callBack);
        }

        /// <summary>
        /// Copies tergetCallNo (spelled as in the result type) from a LeaveMessageWaitingResult
        /// when the result object is present.
        /// </summary>
        public void LeaveMessageWaiting_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, KXCstaAPI.CClsAbstractResult absResult)
        {
            CDataStructCallControl.LeaveMessageWaiting leaveMessageWaiting = new CDataStructCallControl.LeaveMessageWaiting();
            leaveMessageWaiting.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][LeaveMessageWaiting_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][LeaveMessageWaiting_CallBack] reqResult: " + reqResult);

            if (absResult != null)
            {
                // The field name matches the KXCstaAPI result member exactly, so renaming either
                // side breaks this copy.
                leaveMessageWaiting.tergetCallNo = ((KXCstaAPI.LeaveMessageWaitingResult)absResult).tergetCallNo;

                CEngineLog.writeInfo("[APIResponse][LeaveMessageWaiting_CallBack] tergetCallNo: " + leaveMessageWaiting.tergetCallNo);
            }

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_LeaveMessageWaitingReturn(leaveMessageWaiting);
        }

        /// <summary>
        /// Passes on the result code only; the call picked up is not reported here.
        /// </summary>
        public void CallPickup_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            CDataStructCallControl.CallPickup callPickup = new CDataStructCallControl.CallPickup();
            callPickup.reqResult = reqResult;

            CEngineLog.writeInfo("[APIResponse][CallPickup_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][CallPickup_CallBack] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_CallPickupReturn(callPickup);
        }

        /// <summary>
        /// Builds a call list from a GetCallInfoResult. The reply parameter is typed
        /// CClsAbstractReply rather than CClsAbstractResult, unlike the other handlers that take a
        /// result object.
        /// </summary>
        public void GetCallInfo_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, KXCstaAPI.CClsAbstractReply absResult)
        {
            CDataStructCallControl.GetCallInfo getCallInfo = new CDataStructCallControl.GetCallInfo();
            getCallInfo.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][GetCallInfo_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCallInfo_CallBack] reqResult: " + reqResult);

            if (absResult != null)
            {
                // The reply's asscID is stored under the name ascId on the client-side object.
                getCallInfo.ascId = ((KXCstaAPI.GetCallInfoResult)absResult).asscID;

                // The variable is reassigned on every pass, so each list entry is a separate
                // CallInfo object and later entries do not overwrite earlier ones.
                CDataStructCallControl.CallInfo callInfo = null;
                // An empty listCallInfo in the reply gives the client an empty list alongside the
                // association id, not a null one.
                foreach (KXCstaAPI.CallInfo ccsCallInfo in ((KXCstaAPI.GetCallInfoResult)absResult).listCallInfo)
                {
                    callInfo = new CDataStructCallControl.CallInfo();
                    callInfo.CallID = ccsCallInfo.CallID;
                    CEngineLog.writeInfo("[APIResponse][GetCallInfo_CallBack] CallID: " + ccsCallInfo.CallID);
                    callInfo.deviceCallNo = ccsCallInfo.deviceCallNo;
                    CEngineLog.writeInfo("[APIResponse][GetCallInfo_CallBack] deviceCallNo: " + ccsCallInfo.deviceCallNo);
                    callInfo.localCallState = ccsCallInfo.localCallState;
                    CEngineLog.writeInfo("[APIResponse][GetCallInfo_CallBack] localCallState: " + ccsCallInfo.localCallState);

                    // Entries keep the server's order, one client CallInfo per KXCstaAPI.CallInfo,
                    // each with CallID, deviceCallNo and localCallState copied and logged.
                    getCallInfo.listCallInfo.Add(callInfo);
                }
            }

            // The registry entry is removed only when the request failed or a reply arrived. For
            // example, success with a null reply keeps reqID registered, while failure with a null
            // reply or success with a reply removes it. The client is notified in all three cases.
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || absResult != null)
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }

            CClientEngineClientIF.m_GetCallInfoReturn(getCallInfo);
        }

        /// <summary>
        /// Combines a registry value with the server result: CallID is the value stored for reqID,
        /// and initiatedCallInfo comes from the PrepareTransferResult when present.
        /// </summary>
        public void PrepareTransfer_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, KXCstaAPI.CClsAbstractResult absResult)
        {
            CDataStructCallControl.PrepareTransfer prepareTransfer = new CDataStructCallControl.PrepareTransfer();
            prepareTransfer.reqResult = reqResult;

            // Read here because the entry is deleted just before the client is notified.
            prepareTransfer.CallID = CRequestIdController.GetExtensionNumber(reqID);

            CEngineLog.writeInfo("[APIResponse][PrepareTransfer_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][PrepareTransfer_CallBack] reqResult: " + reqResult);
            CEngineLog.writeInfo("[APIResponse][PrepareTransfer_CallBack] CallID: " + prepareTransfer.CallID);

            if (absResult != null)
            {
                // initiatedCallInfo is passed through as the result holds it and logged via string
                // concatenation, so the log shows whatever its ToString gives.
                prepareTransfer.initiatedCallInfo = ((KXCstaAPI.PrepareTransferResult)absResult).initiatedCallInfo;

                CEngineLog.writeInfo("[APIResponse][PrepareTransfer_CallBack] initiatedCallInfo: " + prepareTransfer.initiatedCallInfo);
            }

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_PrepareTransferReturn(prepareTransfer);
        }

        /// <summary>
        /// Unlike PrepareTransfer, every identifying field comes from the TransferCallResult. No
        /// registry value is read, so a null result leaves CallID, transferredCallNo and
        /// transferredDeviceNo at their defaults.
        /// </summary>
        public void TransferCall_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, KXCstaAPI.CClsAbstractResult absResult)
        {
            CDataStructCallControl.TransferCall transferCall = new CDataStructCallControl.TransferCall();
            transferCall.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][TransferCall_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][TransferCall_CallBack] reqResult: " + reqResult);

            if (absResult != null)
            {
                transferCall.CallID = ((KXCstaAPI.TransferCallResult)absResult).CallID;
                CEngineLog.writeInfo("[APIResponse][TransferCall_CallBack] CallID: " + transferCall.CallID);

                transferCall.transferredCallNo = ((KXCstaAPI.TransferCallResult)absResult).transferredCallNo;
                CEngineLog.writeInfo("[APIResponse][TransferCall_CallBack] transferredCallNo: " + transferCall.transferredCallNo);

                transferCall.transferredDeviceNo = ((KXCstaAPI.TransferCallResult)absResult).transferredDeviceNo;
                CEngineLog.writeInfo("[APIResponse][TransferCall_CallBack] transferredDeviceNo: " + transferCall.transferredDeviceNo);
            }

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_TransferCallReturn(transferCall);
        }

        /// <summary>
        /// Returns both reqID and the call id stored for it, so the client can match this hold
        /// result to the call it asked to hold.
        /// </summary>
        public void HoldCall_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            CDataStructCallControl.HoldCall holdCall = new CDataStructCallControl.HoldCall();
            holdCall.reqResult = reqResult;
            holdCall.reqId = reqID;

            // Must be read before RemoveFunctionID below, or the stored call id would be gone.
            holdCall.CallID = CRequestIdController.GetExtensionNumber(reqID);

            CEngineLog.writeInfo("[APIResponse][HoldCall_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][HoldCall_CallBack] reqResult: " + reqResult);
            CEngineLog.writeInfo("[APIResponse][HoldCall_CallBack] CallID: " + holdCall.CallID);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_HoldCallReturn(holdCall);
        }

        /// <summary>
        /// Mirrors PrepareTransfer_CallBack: the call id comes from the registry and
        /// initiatedCallInfo from the PrepareConferenceResult.
        /// </summary>
        public void PrepareConference_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, KXCstaAPI.CClsAbstractResult absResult)
        {
            CDataStructCallControl.PrepareConference prepareConference = new CDataStructCallControl.PrepareConference();
            prepareConference.reqResult = reqResult;

            prepareConference.CallID = CRequestIdController.GetExtensionNumber(reqID);

            CEngineLog.writeInfo("[APIResponse][PrepareConference_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][PrepareConference_CallBack] reqResult: " + reqResult);
            CEngineLog.writeInfo("[APIResponse][PrepareConference_CallBack] CallID: " + prepareConference.CallID);

            if (absResult != null)
            {
                prepareConference.initiatedCallInfo = ((KXCstaAPI.PrepareConferenceResult)absResult).initiatedCallInfo;

                CEngineLog.writeInfo("[APIResponse][PrepareConference_CallBack] initiatedCallInfo: " + prepareConference.initiatedCallInfo);
            }

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_PrepareConferenceReturn(prepareConference);
        }

        /// <summary>
        /// Takes the conference call id and the originating number from a ConferenceCallResult.
        /// Both log lines carry the initiatedCallInfo label although they hold conferenceCallID and
        /// orgCallNumber.
        /// </summary>
        public void ConferenceCall_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, KXCstaAPI.CClsAbstractResult absResult)
        {
            CDataStructCallControl.ConferenceCall conferenceCall = new CDataStructCallControl.ConferenceCall();
            conferenceCall.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][ConferenceCall_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][ConferenceCall_CallBack] reqResult: " + reqResult);

            if (absResult != null)
            {
                conferenceCall.conferenceCallID = ((KXCstaAPI.ConferenceCallResult)absResult).conferenceCallID;
                CEngineLog.writeInfo("[APIResponse][ConferenceCall_CallBack] initiatedCallInfo: " + conferenceCall.conferenceCallID);

                conferenceCall.orgCallNumber = ((KXCstaAPI.ConferenceCallResult)absResult).orgCallNumber;
                CEngineLog.writeInfo("[APIResponse][ConferenceCall_CallBack] initiatedCallInfo: " + conferenceCall.orgCallNumber);
            }

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_ConferenceCallReturn(conferenceCall);
        }

        /// <summary>
        /// Result code only; the park location is not passed back to the client here.
        /// </summary>
        public void ParkCall_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            CDataStructCallControl.ParkCall parkCall = new CDataStructCallControl.ParkCall();
            parkCall.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][ParkCall_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][ParkCall_CallBack] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_ParkCallReturn(parkCall);
        }

        /// <summary>
        /// Has the same structure as TransferCall_CallBack but reads from a TransferToVMResult. Its
        /// three fields stay at their defaults when no result object is given.
        /// </summary>
        public void TransferToVM_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, KXCstaAPI.CClsAbstractResult absResult)
        {
            CDataStructCallControl.TransferToVM transferToVM = new CDataStructCallControl.TransferToVM();
            transferToVM.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][TransferToVM_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][TransferToVM_CallBack] reqResult: " + reqResult);

            if (absResult != null)
            {
                transferToVM.CallID = ((KXCstaAPI.TransferToVMResult)absResult).CallID;
                CEngineLog.writeInfo("[APIResponse][TransferToVM_CallBack] CallID: " + transferToVM.CallID);

                transferToVM.transferredCallNo = ((KXCstaAPI.TransferToVMResult)absResult).transferredCallNo;
                CEngineLog.writeInfo("[APIResponse][TransferToVM_CallBack] transferredCallNo: " + transferToVM.transferredCallNo);

                transferToVM.transferredDeviceNo = ((KXCstaAPI.TransferToVMResult)absResult).transferredDeviceNo;
                CEngineLog.writeInfo("[APIResponse][TransferToVM_CallBack] transferredDeviceNo: " + transferToVM.transferredDeviceNo);
            }

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_TransferToVMReturn(transferToVM);
        }

        /// <summary>
        /// Passes on only whether the request succeeded.
        /// </summary>
        public void TwoWayRec_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            CDataStructCallControl.TwoWayRec twoWayRec = new CDataStructCallControl.TwoWayRec();
            twoWayRec.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][TwoWayRec_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][TwoWayRec_CallBack] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_TwoWayRecReturn(twoWayRec);
        }

        /// <summary>
        /// Like MakeCall_CallBack, returns the request type saved for reqID, so the client can tell
        /// which request produced this result. The read precedes the removal below.
        /// </summary>
        public void SendDTMF_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            CDataStructCallControl.SendDTMF sendDTMF = new CDataStructCallControl.SendDTMF();
            sendDTMF.reqResult = reqResult;
            sendDTMF.requestType = CRequestIdController.GetSavedRequestType(reqID);

            CEngineLog.writeInfo("[APIResponse][SendDTMF_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SendDTMF_CallBack] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_SendDTMFReturn(sendDTMF);
        }

        /// <summary>
        /// Result code only, then removal and client notification in the same order as the other
        /// handlers.
        /// </summary>
        public void SendFlash_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            CDataStructCallControl.SendFlash sendFlash = new CDataStructCallControl.SendFlash();
            sendFlash.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][SendFlash_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SendFlash_CallBack] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_SendFlashReturn(sendFlash);
        }

        /// <summary>
        /// Result code only.
        /// </summary>
        public void SplitCall_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            CDataStructCallControl.SplitCall splitCall = new CDataStructCallControl.SplitCall();
            splitCall.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][SplitCall_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SplitCall_CallBack] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_SplitCallReturn(splitCall);
        }

        /// <summary>
        /// Result code only; the call id of the retrieved call is not included.
        /// </summary>
        public void RetrieveCall_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            CDataStructCallControl.RetrieveCall retrieveCall = new CDataStructCallControl.RetrieveCall();
            retrieveCall.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][RetrieveCall_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][RetrieveCall_CallBack] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_RetrieveCallReturn(retrieveCall);
        }

        /// <summary>
        /// Result code only.
        /// </summary>
        public void ParkRetrieve_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            CDataStructCallControl.ParkRetrieve parkRetrieve = new CDataStructCallControl.ParkRetrieve();
            parkRetrieve.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][ParkRetrieve_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][ParkRetrieve_CallBack] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_ParkRetrieveReturn(parkRetrieve);
        }

        /// <summary>
        /// Result code only.
        /// </summary>
        public void DoorOpen_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            CDataStructCallControl.DoorOpen doorOpen = new CDataStructCallControl.DoorOpen();
            doorOpen.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][DoorOpen_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][DoorOpen_CallBack] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_DoorOpenReturn(doorOpen);
        }

        /// <summary>
        /// Result code only.
        /// </summary>
        public void TollChange_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            CDataStructCallControl.TollChange tollChange = new CDataStructCallControl.TollChange();
            tollChange.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][TollChange_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][TollChange_CallBack] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_TollChangeReturn(tollChange);
        }

        /// <summary>
        /// Result code only, unlike LeaveMessageWaiting_CallBack, which also returns a number from
        /// its result.
        /// </summary>
        public void DeleteMessageWaiting_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            CDataStructCallControl.DeleteMessageWaiting deleteMessageWaiting = new CDataStructCallControl.DeleteMessageWaiting();
            deleteMessageWaiting.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][DeleteMessageWaiting_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][DeleteMessageWaiting_CallBack] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_DeleteMessageWaitingReturn(deleteMessageWaiting);
        }

        /// <summary>
        /// Result code only.
        /// </summary>
        public void RedirectCall_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            CDataStructCallControl.RedirectCall redirectCall = new CDataStructCallControl.RedirectCall();
            redirectCall.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][RedirectCall_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][RedirectCall_CallBack] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_RedirectCallReturn(redirectCall);
        }

        /// <summary>
        /// Takes the intruding call id and the originating number from a ListenInResult.
        /// BusyOverride_CallBack and TakeOver_CallBack below have the same shape.
        /// </summary>
        public void ListenIn_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, KXCstaAPI.CClsAbstractResult absResult)
        {
            CDataStructCallControl.ListenIn listenIn = new CDataStructCallControl.ListenIn();
            listenIn.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][ListenIn_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][ListenIn_CallBack] reqResult: " + reqResult);

            if (absResult != null)
            {
                listenIn.intrudeCallID = ((KXCstaAPI.ListenInResult)absResult).intrudeCallID;
                CEngineLog.writeInfo("[APIResponse][ListenIn_CallBack] intrudeCallID: " + listenIn.intrudeCallID);
                listenIn.orgCallNumber = ((KXCstaAPI.ListenInResult)absResult).orgCallNumber;
                CEngineLog.writeInfo("[APIResponse][ListenIn_CallBack] orgCallNumber: " + listenIn.orgCallNumber);
            }

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_ListenInReturn(listenIn);
        }

        /// <summary>
        /// Same pattern as ListenIn_CallBack, reading from a BusyOverrideResult.
        /// </summary>
        public void BusyOverride_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, KXCstaAPI.CClsAbstractResult absResult)
        {
            CDataStructCallControl.BusyOverride busyOverride = new CDataStructCallControl.BusyOverride();
            busyOverride.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][BusyOverride_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][BusyOverride_CallBack] reqResult: " + reqResult);

            if (absResult != null)
            {
                busyOverride.intrudeCallID = ((KXCstaAPI.BusyOverrideResult)absResult).intrudeCallID;
                CEngineLog.writeInfo("[APIResponse][BusyOverride_CallBack] intrudeCallID: " + busyOverride.intrudeCallID);
                busyOverride.orgCallNumber = ((KXCstaAPI.BusyOverrideResult)absResult).orgCallNumber;
                CEngineLog.writeInfo("[APIResponse][BusyOverride_CallBack] orgCallNumber: " + busyOverride.orgCallNumber);
            }

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_BusyOverrideReturn(busyOverride);
        }

        /// <summary>
        /// Same pattern, but the id is read from TakeOverResult.CallID and stored in the lower-case
        /// callID field.
        /// </summary>
        public void TakeOver_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, KXCstaAPI.CClsAbstractResult absResult)
        {
            CDataStructCallControl.TakeOver takeOver = new CDataStructCallControl.TakeOver();
            takeOver.reqResult = reqResult;


            CEngineLog.writeInfo("[APIResponse][TakeOver_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][TakeOver_CallBack] reqResult: " + reqResult);

            if (absResult != null)
            {
                takeOver.callID = ((KXCstaAPI.TakeOverResult)absResult).CallID;
                CEngineLog.writeInfo("[APIResponse][TakeOver_CallBack] callID: " + takeOver.callID);
                takeOver.orgCallNumber = ((KXCstaAPI.TakeOverResult)absResult).orgCallNumber;
                CEngineLog.writeInfo("[APIResponse][TakeOver_CallBack] orgCallNumber: " + takeOver.orgCallNumber);
            }

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_TakeOverReturn(takeOver);
        }

        /// <summary>
        /// Result code only, with an extra Console trace line.
        /// </summary>
        public void CallBackInvoke_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            Console.WriteLine("[CCBCallControl]CallBackInvoke_CallBack");

            CDataStructCallControl.CallBackInvoke callBackInvoke = new CDataStructCallControl.CallBackInvoke();
            callBackInvoke.reqResult = reqResult;

            CEngineLog.writeInfo("[APIResponse][CallBackInvoke_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][CallBackInvoke_CallBack] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_CallBackInvokeReturn(callBackInvoke);
        }
        /// <summary>
        /// Result code only, with a Console trace. Like most handlers, it removes the registry
        /// entry and then notifies the client.
        /// </summary>
        public void ButtonPress_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            Console.WriteLine("[CCBCallControl]ButtonPress_CallBack");

            CDataStructCallControl.ButtonPress buttonPress = new CDataStructCallControl.ButtonPress();
            buttonPress.reqResult = reqResult;

            CEngineLog.writeInfo("[APIResponse][ButtonPress_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][ButtonPress_CallBack] reqResult: " + reqResult);

            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_ButtonPressReturn(buttonPress);
        }
    }
}
