/*
 * Each call-control request to KXCstaAPILibrary gets its own bool-returning method, and every
 * method runs the same fixed sequence. First a request ID is obtained from CRequestIdController
 * for the method's APIFunctonList entry, and that ID is passed to the library along with the
 * caller's arguments. The returned ErrorCode is then written through
 * CClientEngineLogFileController.APIRequestLog together with the request ID and the arguments.
 * Only Result_No_Error yields true, and in that case the ID stays registered; any other code
 * removes the ID and yields false. The class keeps no state of its own: shared state lives in the
 * static controllers, and CallBackInvoke also reads the PBX type from CDataStrucPBXEvent.
 */
using ClientEngine.Controller;
using ClientEngine.DataStructure;
using KXCstaAPI;

namespace ClientEngine.APIRequest2
{
    /// <summary>
    /// Has no fields and no constructor logic, so any instance behaves the same as any other, and
    /// calls differ only through the static controllers they touch.
    /// </summary>
    class CClientEngCallControl
    {
        /// <summary>
        /// Serves as the reference for the pattern every method below repeats: register, call the
        /// library, log, then keep or remove the request ID depending on the returned code.
        /// </summary>
        public bool AnswerCall(string orgCallNumber, string callID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.AnswerCall;
            // The ID has to exist before the library call because it is one of that call's
            // arguments, so this step cannot move after the call.
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.AnswerCall(orgCallNumber, callID, requestID);

            // Logging comes before the success check, so accepted and rejected requests both
            // produce a log entry; apiName.ToString() writes the enum member's name and
            // returnCode.ToString() writes the error code's name.
            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), orgCallNumber, callID);
 
            // Only the exact value Result_No_Error counts as success. On that path the request ID
            // is left registered in CRequestIdController.
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            // Any other code removes the ID, so an ID for a request the library refused does not
            // stay in the controller. If the library call throws instead of returning a code,
            // neither the log line nor this removal runs.
            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// Takes a call number and a separate integer device ID; both go to the library in that
        /// order ahead of the call ID.
        /// </summary>
        public bool ClearConnection(string clrCallNumber, int clrDeviceID, string callID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.ClearConnection;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.ClearConnection(clrCallNumber, clrDeviceID, callID, requestID);

            // The device ID is converted with ToString, like every other non-string value handed
            // to APIRequestLog in this class.
            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), clrCallNumber, clrDeviceID.ToString(), callID);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        public bool DialDigits(string orgCallNumber, string callID, string dialNumber)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.DialDigit;
            // Unlike every other method here, this one registers the ID with the call ID as a
            // second argument, so the controller receives the call this digit request belongs to.
            int requestID = CRequestIdController.RegisterFunctionID(apiName, callID);
            ErrorCode returnCode = KXCstaAPILibrary.DialDigits(orgCallNumber, callID, dialNumber, requestID);

            // The log name is the literal "DialDigits", while the enum member is DialDigit, so
            // this entry's name differs from apiName.ToString().
            CClientEngineLogFileController.APIRequestLog("DialDigits", requestID.ToString(), returnCode.ToString(), orgCallNumber, callID, dialNumber);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// The followMeNumber and reserve strings are forwarded to the library unchanged; no value
        /// is checked or defaulted here.
        /// </summary>
        public bool MakeCall(string orgCallNumber, string calledNumber, string followMeNumber, string reserve)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.MakeCall;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.MakeCall(orgCallNumber, calledNumber, followMeNumber, reserve, requestID);

            // Only the originating and called numbers are logged. followMeNumber and reserve reach
            // the library but do not appear in the log line.
            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), orgCallNumber, calledNumber);
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// Registers under the CallWaiting enum member even though the method itself is named
        /// CallWating.
        /// </summary>
        public bool CallWating(string orgCallNumber, string callID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.CallWaiting;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.CallWaiting(orgCallNumber, callID, requestID);

            // Logs under the literal "CallWating", so entries for this request carry that text
            // rather than the enum name "CallWaiting".
            CClientEngineLogFileController.APIRequestLog("CallWating", requestID.ToString(), returnCode.ToString(), orgCallNumber, callID);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        public bool DNDOverride(string orgCallNumber, string callID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.DNDOverride;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.DNDOverride(orgCallNumber, callID, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), orgCallNumber, callID);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// Follows the same two-argument shape as AnswerCall, HoldCall and DoorOpen: a call number
        /// plus a call ID, with nothing else logged.
        /// </summary>
        public bool CallBack(string orgCallNumber, string callID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.CallBack;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.CallBack(orgCallNumber, callID, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), orgCallNumber, callID);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        public bool LeaveMessageWaiting(string orgCallNumber, string callID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.LeaveMessageWaiting;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.LeaveMessageWaiting(orgCallNumber, callID, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), orgCallNumber, callID);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// The three values are forwarded in the order they are received: the picked-up number, the
        /// call ID, then the requesting number.
        /// </summary>
        public bool CallPickup(string pickedUpCallNo, string callID, string requestingCallNo)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.CallPickup;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.CallPickup(pickedUpCallNo, callID, requestingCallNo, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), pickedUpCallNo, callID, requestingCallNo);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// Takes an extra integer asscID that is passed to the library but not used anywhere else
        /// in the method.
        /// </summary>
        public bool GetCallInfo(string devCallNumber, int asscID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.GetCallInfo;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            // In this call the request ID comes before asscID, whereas every other library call
            // here takes the request ID last, so argument order matters when editing.
            ErrorCode returnCode = KXCstaAPILibrary.GetCallInfo(devCallNumber, requestID,asscID);

            // Only the device number is logged; asscID does not appear in the log line.
            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), devCallNumber);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// Works from an existing call number and call ID plus the target device number. The
        /// structure matches PrepareConference, which uses a different enum entry and library call.
        /// </summary>
        public bool PrepareTransfer(string existingCallNo, string callID, string devCallNumber)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.PrepareTransfer;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.PrepareTransfer(existingCallNo, callID, devCallNumber, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), existingCallNo, callID, devCallNumber);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// Takes a held call (number and ID) and an active call (number and ID), in that order.
        /// TransferCall and SplitCall share this four-string signature, so swapping held and active
        /// arguments would compile without error.
        /// </summary>
        public bool ConferenceCall(string heldCallNo, string heldCallID, string activeCallNo, string activeCallID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.ConferenceCall;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.ConferenceCall(heldCallNo, heldCallID, activeCallNo, activeCallID, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), heldCallNo, heldCallID, activeCallNo, activeCallID);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// The destination is an integer device number rather than a string call number.
        /// </summary>
        public bool ParkCall(string parkingCallNo, string parkingCallID, int parkToDeviceNo)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.ParkCall;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.ParkCall(parkingCallNo, parkingCallID, parkToDeviceNo, requestID);

            // The integer park target is turned into text for the log, appended after the call
            // number and call ID.
            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), parkingCallNo, parkingCallID, parkToDeviceNo.ToString());
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// Logs all four inputs, including the mailbox number, after the request and error code.
        /// </summary>
        public bool TransferToVM(string existingCallNo, string callID, string consultedDevCallNo, string MailBoxNo)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.TransferToVM;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.TransferToVM(existingCallNo, callID, consultedDevCallNo, MailBoxNo, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), existingCallNo, callID, consultedDevCallNo, MailBoxNo);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        public bool TwoWayRec(string connectionCallNo, string callID, string vmGroupExtNo)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.TwoWayRec;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.TwoWayRec(connectionCallNo, callID, vmGroupExtNo, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), connectionCallNo, callID, vmGroupExtNo);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// The DTMF characters are sent exactly as given; this method does not validate or split
        /// them.
        /// </summary>
        public bool SendDTMF(string connectionCallNo, int connectionDevNo, string callID, string sendCharacter)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.SendDTMF;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.SendDTMF(connectionCallNo, connectionDevNo, callID, sendCharacter, requestID);

            // The device number is converted with ToString and logged between the call number and
            // the call ID, which matches the order of the library arguments.
            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), connectionCallNo, connectionDevNo.ToString(), callID, sendCharacter);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        public bool SendFlash(string connectionCallNo, string callID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.SendFlash;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.SendFlash(connectionCallNo, callID, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), connectionCallNo, callID);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        public bool TransferCall(string heldCallNo, string heldCallID, string activeCallNo, string activeCallID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.TransferCall;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.TransferCall(heldCallNo, heldCallID, activeCallNo, activeCallID, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), heldCallNo, heldCallID, activeCallNo, activeCallID);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// Pairs with RetrieveCall: each takes one call number and call ID and sends a separate
        /// request with its own registered ID.
        /// </summary>
        public bool HoldCall(string orgCallNumber, string callID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.HoldCall;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.HoldCall(orgCallNumber, callID, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), orgCallNumber, callID);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// Same shape as PrepareTransfer: existing call number, call ID, then the consulted device
        /// number.
        /// </summary>
        public bool PrepareConference(string existingCallNo, string callID, string consultedDevCallNo)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.PrepareConference;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.PrepareConference(existingCallNo, callID, consultedDevCallNo, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), existingCallNo, callID, consultedDevCallNo);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        public bool SplitCall(string heldCallNo, string heldCallID, string activeCallNo, string activeCallID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.SplitCall;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.SplitCall(heldCallNo, heldCallID, activeCallNo, activeCallID, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), heldCallNo, heldCallID, activeCallNo, activeCallID);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// Logs both the number and the ID of the call being retrieved.
        /// </summary>
        public bool RetrieveCall(string retrieveCallNo, string retrieveCallID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.RetrieveCall;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.RetrieveCall(retrieveCallNo, retrieveCallID, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), retrieveCallNo, retrieveCallID);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// The first argument is an integer device number, not a call number string, so it is
        /// converted with ToString only for the log.
        /// </summary>
        public bool ParkRetrieve(int pickedUpDevNo, string pickedUpCallID, string requestingCallNo)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.ParkRetrieve;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.ParkRetrieve(pickedUpDevNo, pickedUpCallID, requestingCallNo, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), pickedUpDevNo.ToString(), pickedUpCallID, requestingCallNo);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        public bool DoorOpen(string orgCallNumber, string callID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.DoorOpen;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.DoorOpen(orgCallNumber, callID, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), orgCallNumber, callID);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// The integer toll level is forwarded as given and logged as its decimal text, for example
        /// 3 becomes "3".
        /// </summary>
        public bool TollChange(string orgCallNumber, string callID, int tolLevel)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.TollChange;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.TollChange(orgCallNumber, callID, tolLevel, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(),orgCallNumber, callID, tolLevel.ToString());
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// Takes a target call number instead of a call ID; both numbers are logged in the order
        /// received.
        /// </summary>
        public bool DeleteMessageWaiting(string orgCallNumber, string targetCallNumber)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.DeleteMessageWaiting;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.DeleteMessageWaiting(orgCallNumber, targetCallNumber, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), orgCallNumber, targetCallNumber);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// The bool flg sits between the destination number and the call ID in the library call. In
        /// the log it appears as "True" or "False" from bool.ToString.
        /// </summary>
        public bool RedirectCall(string divertedCallNo, string destinationNumber, bool flg, string callID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.RedirectCall;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.RedirectCall(divertedCallNo, destinationNumber, flg, callID, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), divertedCallNo, destinationNumber, flg.ToString(), callID);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// ListenIn, BusyOverride and TakeOver share one signature and argument order; they differ
        /// only in enum entry and library method.
        /// </summary>
        public bool ListenIn(string orgCallNumber, bool flg, string targetCallNumber, string failedCallID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.ListenIn;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.ListenIn(orgCallNumber, flg, targetCallNumber, failedCallID, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), orgCallNumber, flg.ToString(), targetCallNumber, failedCallID);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// Same argument layout as ListenIn, including the flag logged as "True" or "False".
        /// </summary>
        public bool BusyOverride(string orgCallNumber, bool flg, string targetCallNumber, string failedCallID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.BusyOverride;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.BusyOverride(orgCallNumber, flg, targetCallNumber, failedCallID, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), orgCallNumber, flg.ToString(), targetCallNumber, failedCallID);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// Same argument layout as ListenIn and BusyOverride, registered under the TakeOver entry.
        /// </summary>
        public bool TakeOver(string orgCallNumber, bool flg, string targetCallNumber, string failedCallID)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.TakeOver;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.TakeOver(orgCallNumber, flg, targetCallNumber, failedCallID, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), orgCallNumber, flg.ToString(), targetCallNumber, failedCallID);
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// Unlike the other methods, this one derives an extra value from shared state before
        /// calling the library, so its result depends on what the PBX type holds at call time.
        /// </summary>
        public bool CallBackInvoke(string reqDev, string trDev, int cbid)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.CallBackInvoke;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            // Starts at 4 and keeps that value unless the switch below matches one of the listed
            // PBX types.
            int cbtype = 4;
            // Reads the static PBX_Type from CDataStrucPBXEvent.SegmentInformation. For example,
            // NSX1000 sets cbtype to 8, while any type not listed falls to default and leaves 4.
            switch (CDataStrucPBXEvent.SegmentInformation.PBX_Type)
            {
                case CDataStrucMain.PBXType.NSX6000:
                case CDataStrucMain.PBXType.NSX1000:
                case CDataStrucMain.PBXType.NSX2000:
                case CDataStrucMain.PBXType.NSV6000:
                    cbtype = 8;
                    break;
                default:
                    break;
            }
            // cbtype is passed after the request ID, as the last argument.
            ErrorCode returnCode = KXCstaAPILibrary.CallBackInvoke(reqDev, trDev, cbid, requestID, cbtype);

            // cbtype is not written to the log, so the entry does not show whether 4 or 8 was
            // sent; cbid is converted with ToString.
            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), reqDev, trDev, cbid.ToString());
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }

        /// <summary>
        /// The button value is an integer passed unchanged to the library and logged as its decimal
        /// text.
        /// </summary>
        public bool ButtonPress(string buttonPressExtNo, int button)
        {
            CDataStrucMain.APIFunctonList apiName = CDataStrucMain.APIFunctonList.ButtonPress;
            int requestID = CRequestIdController.RegisterFunctionID(apiName);
            ErrorCode returnCode = KXCstaAPILibrary.ButtonPress(buttonPressExtNo, button, requestID);

            CClientEngineLogFileController.APIRequestLog(apiName.ToString(), requestID.ToString(), returnCode.ToString(), buttonPressExtNo, button.ToString());
 
            if (returnCode == ErrorCode.Result_No_Error)
                return true;

            CRequestIdController.RemoveFunctionID(requestID);
            return false;
        }


    }
    
}
