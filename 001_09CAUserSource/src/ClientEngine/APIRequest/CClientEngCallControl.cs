using KXCstaAPI;

using ClientEngine.Controller;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequest
{
    /// <summary>
    /// Wraps the call-control requests of KXCstaAPILibrary. Every method follows the same order:
    /// register a request ID with CRequestIdController, pass that ID to the library, log the
    /// request together with the returned ErrorCode, and release the ID again if the library did
    /// not return OctStatusOK. The ID is an argument of the library call, so registration has to
    /// come first. Logging comes before the release, so a rejected request is still logged under
    /// the ID it was given.
    /// </summary>
    class CClientEngCallControl
    {
        /// <summary>
        /// Request ID of the most recent call made through this instance. Every public method
        /// overwrites it at its first step, so its value only describes the last request sent
        /// through this object.
        /// </summary>
        int m_FuncID;   
        /// <summary>
        /// ErrorCode returned by the most recent library call on this instance. It is overwritten
        /// by every method in the same way as m_FuncID.
        /// </summary>
        ErrorCode m_ERR;

        /// <summary>
        /// This function answers an offered call
        /// </summary>
        /// <param name="orgCallNumber">Device that will take the call</param>
        /// <param name="callID">Call Identifier of the offered call</param>
        /// <returns>True when success, false when failed</returns>
        public bool AnswerCall(string orgCallNumber, string callID)
        {
            //Register the FunctionID and get a Valid InvokeID or BackFeedID
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.AnswerCall, callID);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.AnswerCall(orgCallNumber, callID, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("AnswerCall", m_FuncID.ToString(),
                                                        m_ERR.ToString(), orgCallNumber, callID);

            // Only OctStatusOK counts as success; every other ErrorCode value makes the method
            // return false. The request has already been logged at this point, whatever the
            // result.
            if (m_ERR == ErrorCode.OctStatusOK)
            {
                // true only reports the ErrorCode returned by the library call. The registered ID
                // stays in CRequestIdController, and nothing in this class removes it on this
                // path.
                return true;
            }
            else
            {
                // The registration is undone only when the library rejected the request, so an ID
                // for a request that was not accepted does not stay registered. Every method in
                // this class repeats this step; a new method that skips it leaves the ID
                // registered after a failure.
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        /// <summary>
        /// This function clears a call & drops it completely from the telephone switch
        /// </summary>
        /// <param name="clrCallNumber">Device that is clearing the call</param>
        /// <param name="clrDeviceID">DeviceID of the clearing device</param>
        /// <param name="callID">Call Identifier of the call to be cleared</param>
        /// <returns>True when success, false when failed</returns>
        public bool ClearConnection(string clrCallNumber, int clrDeviceID, string callID)
        {
            // Registered together with callID. The same callID is also passed to the library and
            // logged after clrDeviceID.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.ClearConnection, callID);

            // clrDeviceID is passed as an int beside the string clrCallNumber. The log converts it
            // with ToString, so it appears as plain decimal digits.
            m_ERR = KXCstaAPILibrary.ClearConnection(clrCallNumber, clrDeviceID, callID, m_FuncID);

            // Logged before the outcome check, so a rejected ClearConnection also leaves a log
            // line with the ID that is released just below.
            CClientEngineLogFileController.APIRequestLog("ClearConnection", m_FuncID.ToString(),
                                                        m_ERR.ToString(), clrCallNumber, clrDeviceID.ToString(), callID);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        /// <summary>
        /// Same steps as the ClearConnection method above, except that the registered ID is also
        /// handed back through RequestID.
        /// </summary>
        public bool ClearConnection(string clrCallNumber, int clrDeviceID, string callID, out int RequestID)
        {
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.ClearConnection, callID);
            // RequestID is assigned right after registration and before the library call, so it is
            // set on both outcomes. When the method returns false, the ID it holds has already
            // been released by RemoveFunctionID and no longer identifies a registered request.
            // Callers should check the return value before using it.
            RequestID = m_FuncID;

            m_ERR = KXCstaAPILibrary.ClearConnection(clrCallNumber, clrDeviceID, callID, m_FuncID);

            CClientEngineLogFileController.APIRequestLog("ClearConnection", m_FuncID.ToString(),
                                                        m_ERR.ToString(), clrCallNumber, clrDeviceID.ToString(), callID);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function dials the complete set of digits
        /// </summary>
        /// <param name="orgCallNumber">the target device number</param>
        /// <param name="callID">the call identifier on the target device</param>
        /// <param name="dialNumber">the number to be dialed</param>
        /// <returns>true when success, false when failed</returns>
        public bool DialDigits(string orgCallNumber, string callID, string dialNumber)
        {
            //Register the FunctionID and get a Valid InvokeID or BackFeedID
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.DialDigit, callID);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.DialDigits(orgCallNumber, callID, dialNumber, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("DialDigits", m_FuncID.ToString(),
                                                        m_ERR.ToString(), orgCallNumber, callID, dialNumber);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        /// <summary>
        /// This function makes a normal call
        /// </summary>
        /// <param name="requestType">the request type required to identify which module called the function</param>
        /// <param name="orgCallNumber">the originating device number</param>
        /// <param name="calledNumber">the destination deveice number</param>
        /// <param name="followMeNumber">follow me number</param>
        /// <param name="reserve">If true reserve else do not reserve</param>
        /// <returns>true when success, false when failed</returns>
        public bool MakeCall(CDataStrucMain.RequestType requestType,
            string orgCallNumber, string calledNumber, string followMeNumber, string reserve)
        {
            //Register the FunctionID and get a Valid InvokeID or BackFeedID
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.MakeCall, requestType);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.MakeCall(orgCallNumber, calledNumber, followMeNumber, reserve, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("MakeCall", m_FuncID.ToString(),
                                                        m_ERR.ToString(), orgCallNumber, calledNumber);

            // The log line records only orgCallNumber and calledNumber; followMeNumber and reserve
            // are passed to the library but do not appear in the log.
            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        /// <summary>
        /// This overload goes to SetMakeCall instead of MakeCall and also passes CallID to the
        /// library. The registration still uses requestType rather than CallID.
        /// </summary>
        public bool MakeCall(CDataStrucMain.RequestType requestType,
            string orgCallNumber, string CallID, string calledNumber, string followMeNumber, string reserve)
        {
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.MakeCall, requestType);

            m_ERR = KXCstaAPILibrary.SetMakeCall(orgCallNumber, CallID,calledNumber, followMeNumber, reserve, m_FuncID);

            // The log adds CallID to the two device numbers. As in the other MakeCall,
            // followMeNumber and reserve are sent but not logged. Both overloads log under the
            // same name "MakeCall", so the library function actually used cannot be told apart
            // from the name alone.
            CClientEngineLogFileController.APIRequestLog("MakeCall", m_FuncID.ToString(),
                                                        m_ERR.ToString(), orgCallNumber, CallID, calledNumber);

            // Same outcome handling as the other MakeCall: the ID is released only when
            // SetMakeCall does not return OctStatusOK.
            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }
        /// <summary>
        /// This function activates Call Waiting
        /// </summary>
        /// <param name="orgCallNumber">the device for which call waiting needs to be
        ///set</param>
        /// <param name="callID">the call identifier for the call</param>
        /// <returns>true when success, false when failed</returns>
        public bool CallWating(string orgCallNumber, string callID)
        {
            // Registered with the function kind alone, even though callID is available.
            // AnswerCall, ClearConnection, DialDigits, HoldCall, PrepareTransfer and
            // PrepareConference pass callID to RegisterFunctionID instead.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.CallWaiting);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.CallWaiting(orgCallNumber, callID, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("CallWating", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        orgCallNumber, callID);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        /// <summary>
        /// This function activates Do Not Disturb Override
        /// </summary>
        /// <param name="orgCallNumber">the device for which do not disturb override needs to be
        ///set</param>
        /// <param name="callID">the call identifier for the call</param>
        /// <returns>true when success, false when failed</returns>
        public bool DNDOverride(string orgCallNumber, string callID)
        {
            // Registered with the function kind alone, the same as CallWating.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.DNDOverride);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.DNDOverride(orgCallNumber, callID, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("DNDOverride", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        orgCallNumber, callID);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        /// <summary>
        /// This function activates Call Back
        /// </summary>
        /// <param name="orgCallNumber">the device for which call back needs to be set</param>
        /// <param name="callID">the call identifier for the call</param>
        /// <returns>true when success, false when failed</returns>
        public bool CallBack(string orgCallNumber, string callID)
        {
            // Registered with the function kind alone, unlike CallBackInvoke's device-based
            // request, which also passes cbid.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.CallBack);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.CallBack(orgCallNumber, callID, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("CallBack", m_FuncID.ToString(),
                                                        m_ERR.ToString(), orgCallNumber, callID);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function leaves a message waiting on another device
        /// </summary>
        /// <param name="orgCallNumber">the device for which message waiting is to be left</param>
        /// <param name="callID">the call identifier for the call</param>
        /// <returns>true when success, false when failed</returns>
        public bool LeaveMessageWaiting(string orgCallNumber, string callID)
        {
            // Registered with the function kind alone; orgCallNumber and callID go only to the
            // library and the log.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.LeaveMessageWaiting);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.LeaveMessageWaiting(orgCallNumber, callID, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("LeaveMessageWaiting", m_FuncID.ToString(),
                                                        m_ERR.ToString(), orgCallNumber, callID);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function picksup a call from another device
        /// </summary>
        /// <param name="pickedUpCallNo">the device number from which the call is picked up</param>
        /// <param name="callID">the call identifier of the call which is to be picked up</param>
        /// <param name="requestingCallNo">the device that is requesting the call pickup</param>
        /// <returns>true when success, false when failed</returns>
        public bool CallPickup(string pickedUpCallNo, string callID, string requestingCallNo)
        {
            // Registered with the function kind alone. requestingCallNo comes after callID both in
            // the library call and in the log.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.CallPickup);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.CallPickup(pickedUpCallNo, callID, requestingCallNo, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("CallPickup", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        pickedUpCallNo, callID, requestingCallNo);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function retrieves information on a device
        /// </summary>
        /// <param name="devCallNumber">the device number on which information is to be obtain</param>
        /// <param name="asscID">association ID</param>
        /// <returns>true when success, false when failed</returns>
        public bool GetCallInfo(string devCallNumber, int asscID)
        {
            // The library argument order differs here: the request ID comes before asscID instead
            // of last. asscID is also not written to the log; only devCallNumber is.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCallInfo);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.GetCallInfo(devCallNumber, m_FuncID, asscID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("GetCallInfo", m_FuncID.ToString(),
                                                        m_ERR.ToString(), devCallNumber);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function prepares transfer session
        /// </summary>
        /// <param name="existingCallNo">the existing device number</param>
        /// <param name="callID">the call identifier for the existing call</param>
        /// <param name="devCallNumber">the device number for the transfer target</param>
        /// <returns>true when success, false when failed</returns>
        public bool PrepareTransfer(string existingCallNo, string callID, string devCallNumber)
        {
            // Registered with callID, the identifier of the existing call, not with devCallNumber.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.PrepareTransfer, callID);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.PrepareTransfer(existingCallNo, callID, devCallNumber, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("PrepareTransfer", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        existingCallNo, callID, devCallNumber);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function makes conference call with a conference initiator
        /// </summary>
        /// <param name="heldCallNo">held device number</param>
        /// <param name="heldCallID">held device call identifier</param>
        /// <param name="activeCallNo">active device</param>
        /// <param name="activeCallID">active call identifier</param>
        /// <returns>true when success, false when failed</returns>
        public bool ConferenceCall(string heldCallNo, string heldCallID,
                                        string activeCallNo, string activeCallID)
        {
            // Registered with the function kind alone, although both heldCallID and activeCallID
            // are available.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.ConferenceCall);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.ConferenceCall(heldCallNo, heldCallID,
                                                    activeCallNo, activeCallID, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("ConferenceCall", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        heldCallNo, heldCallID, activeCallNo, activeCallID);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function parks a call on the parking device
        /// </summary>
        /// <param name="parkingCallNo">device number to be parked</param>
        /// <param name="parkingCallID">the call identifier of the call to be parked</param>
        /// <param name="parkToDeviceNo">device number of the parking device</param>
        /// <returns>true when success, false when failed</returns>
        public bool ParkCall(string parkingCallNo, string parkingCallID, int parkToDeviceNo)
        {
            //Register the FunctionID and get a Valid InvokeID or BackFeedID
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.ParkCall);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.ParkCall(parkingCallNo, parkingCallID, parkToDeviceNo, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("ParkCall", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        parkingCallNo, parkingCallID, parkToDeviceNo.ToString());

            // parkToDeviceNo is an int here and is logged through ToString; parkingCallNo and
            // parkingCallID are strings and are logged as given.
            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function transfer the call to voicemail
        /// </summary>
        /// <param name="existingCallNo">device number for the existing call</param>
        /// <param name="callID">call identifier for the call which is to be transfered</param>
        /// <param name="consultedDevCallNo">device number which the call will be transferred to</param>
        /// <param name="MailBoxNo">mailbox number</param>
        /// <returns>true when success, false when failed</returns>
        public bool TransferToVM(string existingCallNo, string callID,
                                    string consultedDevCallNo, string MailBoxNo)
        {
            // MailBoxNo is passed after consultedDevCallNo and is logged last, after the three
            // call values.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.TransferToVM);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.TransferToVM(existingCallNo, callID, consultedDevCallNo, MailBoxNo, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("TransferToVM", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        existingCallNo, callID, consultedDevCallNo, MailBoxNo);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function starts TwoWay Recording
        /// </summary>
        /// <param name="connectionCallNo">device number</param>
        /// <param name="callID">call identifier</param>
        /// <param name="vmGroupExtNo">the external mailbox number to which the recording is 
        /// stored</param>
        /// <returns>true when success, false when failed</returns>
        public bool TwoWayRec(string connectionCallNo, string callID, string vmGroupExtNo)
        {
            // vmGroupExtNo is passed to the library and logged as given.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.TwoWayRec);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.TwoWayRec(connectionCallNo, callID, vmGroupExtNo, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("TwoWayRec", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        connectionCallNo, callID, vmGroupExtNo);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function sends a DTMF digit
        /// </summary>
        /// <param name="connectionCallNo">device nember</param>
        /// <param name="connectionDevNo">device number in integer formawt</param>
        /// <param name="callID">call identifier</param>
        /// <param name="sendCharacter">the character which would be send</param>
        /// <param name="requestType">the request type which identifies the requesting 
        /// module</param>
        /// <returns>true when success, false when failed</returns>
        public bool SendDTMF(string connectionCallNo, int connectionDevNo, string callID,
            string sendCharacter, CDataStrucMain.RequestType requestType)
        {
            // Registered with requestType, as both MakeCall overloads are, instead of with callID.
            // That leaves three forms of registration in this class: with callID, with
            // requestType, and with neither.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SendDTMF, requestType);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.SendDTMF(connectionCallNo, connectionDevNo, callID, sendCharacter, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("SendDTMF", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        connectionCallNo, connectionDevNo.ToString(),
                                                        callID, sendCharacter);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function sends a Flash signal
        /// </summary>
        /// <param name="connectionCallNo">specified device number</param>
        /// <param name="callID">specified call identifier</param>
        /// <returns>true when success, false when failed</returns>
        public bool SendFlash(string connectionCallNo, string callID)
        {
            // Registered with the function kind alone; connectionCallNo and callID go only to the
            // library and the log.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SendFlash);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.SendFlash(connectionCallNo, callID, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("SendFlash", m_FuncID.ToString(),
                                                        m_ERR.ToString(), connectionCallNo, callID);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function transfers a call
        /// </summary>
        /// <param name="heldCallNo">held device number</param>
        /// <param name="heldCallID">held call identifier</param>
        /// <param name="activeCallNo">active device number</param>
        /// <param name="activeCallID">active call identifier</param>
        /// <returns>true when success, false when failed</returns>
        public bool TransferCall(string heldCallNo, string heldCallID,
            string activeCallNo, string activeCallID)
        {
            // TransferCall receives two call IDs but registers with neither. ConferenceCall and
            // SplitCall do the same, whereas PrepareTransfer and PrepareConference register with
            // callID.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.TransferCall);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.TransferCall(heldCallNo, heldCallID, activeCallNo, activeCallID, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("TransferCall", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        heldCallNo, heldCallID, activeCallNo, activeCallID);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function holds a call on a specific device
        /// </summary>
        /// <param name="orgCallNumber">device number that is initiating the event</param>
        /// <param name="callID">call identifier for the specified device</param>
        /// <returns>true when success, false when failed</returns>
        public bool HoldCall(string orgCallNumber, string callID)
        {
            //Register the FunctionID and get a Valid InvokeID or BackFeedID
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.HoldCall, callID);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.HoldCall(orgCallNumber, callID, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("HoldCall", m_FuncID.ToString(),
                                                        m_ERR.ToString(), orgCallNumber, callID);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        /// <summary>
        /// Same steps as the HoldCall method above, plus handing the registered ID back through
        /// RequestID. Both overloads register with callID.
        /// </summary>
        public bool HoldCall(string orgCallNumber, string callID,out int RequestID)
        {
            //Register the FunctionID and get a Valid InvokeID or BackFeedID
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.HoldCall, callID);
            // As with the ClearConnection overload, RequestID is set before the library call. On a
            // false return it holds an ID that has already been removed from CRequestIdController.
            RequestID = m_FuncID;

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.HoldCall(orgCallNumber, callID, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("HoldCall", m_FuncID.ToString(),
                                                        m_ERR.ToString(), orgCallNumber, callID);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function prepares conference session
        /// </summary>
        /// <param name="existingCallNo">exisiting active device number</param>
        /// <param name="callID">call identifier</param>
        /// <param name="consultedDevCallNo">device number for when conference is to be
        /// initiated</param>
        /// <returns>true when success, false when failed</returns>
        public bool PrepareConference(string existingCallNo, string callID, string consultedDevCallNo)
        {
            // Registered with callID, the identifier of the existing call, in the same way as
            // PrepareTransfer.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.PrepareConference, callID);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.PrepareConference(existingCallNo, callID,
                consultedDevCallNo, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("PrepareConference", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        existingCallNo, callID, consultedDevCallNo);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        /// <summary>
        /// This function splits one call from a device from the other call which is on hold
        /// </summary>
        /// <param name="heldCallNo">held device number</param>
        /// <param name="heldCallID">held device's call identifier</param>
        /// <param name="activeCallNo">active device number</param>
        /// <param name="activeCallID">active device call identifier</param>
        /// <returns>true when success, false when failed</returns>
        public bool SplitCall(string heldCallNo, string heldCallID,
            string activeCallNo, string activeCallID)
        {
            // Registered with the function kind alone, the same as TransferCall and
            // ConferenceCall.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SplitCall);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.SplitCall(heldCallNo, heldCallID, activeCallNo, activeCallID, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("SplitCall", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        heldCallNo, heldCallID, activeCallNo, activeCallID);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function retrieves the call on the device
        /// </summary>
        /// <param name="retrieveCallNo">device number of the device which call would be retrieved</param>
        /// <param name="retrieveCallID">call identifier related to the device</param>
        /// <returns>true when success, false when failed</returns>
        public bool RetrieveCall(string retrieveCallNo, string retrieveCallID)
        {
            // Registered with the function kind alone, even though retrieveCallID identifies the
            // call. HoldCall, by contrast, registers with its callID.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.RetrieveCall);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.RetrieveCall(retrieveCallNo, retrieveCallID, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("RetrieveCall", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        retrieveCallNo, retrieveCallID);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function retrieves a parked call 
        /// </summary>
        /// <param name="pickedUpDevNo">parked device number</param>
        /// <param name="pickedUpCallID">call identifier which is parked</param>
        /// <param name="requestingCallNo">device number requesting the call back off hold</param>
        /// <returns>true when success, false when failed</returns>
        public bool ParkRetrieve(int pickedUpDevNo, string pickedUpCallID, string requestingCallNo)
        {
            //Register the FunctionID and get a Valid InvokeID or BackFeedID
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.ParkRetrieve);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.ParkRetrieve(pickedUpDevNo, pickedUpCallID, requestingCallNo, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("ParkRetrieve", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        pickedUpDevNo.ToString(),
                                                        pickedUpCallID, requestingCallNo);

            // ParkRetrieve takes the parked device as an int, pickedUpDevNo, while the requesting
            // device is a string. The log converts pickedUpDevNo with ToString and records it
            // first.
            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function opens the door
        /// </summary>
        /// <param name="orgCallNumber">device number from which door open is to be generated</param>
        /// <param name="callID">call identifier of the call which is under door open</param>
        /// <returns>true when success, false when failed</returns>
        public bool DoorOpen(string orgCallNumber, string callID)
        {
            // Registered with the function kind alone; orgCallNumber and callID go only to the
            // library and the log.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.DoorOpen);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.DoorOpen(orgCallNumber, callID, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("DoorOpen", m_FuncID.ToString(),
                                                        m_ERR.ToString(), orgCallNumber, callID);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function sets the toll level to the std level, toll 1 level or 
        /// low level
        /// </summary>
        /// <param name="orgCallNumber">device number for which the toll level is to set</param>
        /// <param name="callID">call identifier for the call encompassing the device</param>
        /// <param name="tolLevel">the toll level to be selected</param>
        /// <returns>true when success, false when failed</returns>
        public bool TollChange(string orgCallNumber, string callID, int tolLevel)
        {
            // tolLevel is passed to the library as received; no range check is made here, so any
            // int value, including a negative one, reaches the library and is logged through
            // ToString.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.TollChange);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.TollChange(orgCallNumber, callID, tolLevel, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("TollChange", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        orgCallNumber, callID, tolLevel.ToString());

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        /// <summary>
        /// This function cancels the Message Waiting Indication that was left 
        /// on the device
        /// </summary>
        /// <param name="orgCallNumber">device number from which the function is generated</param>
        /// <param name="targetCallNumber">device number which has message waiting
        /// indication</param>
        /// <returns>true when success, false when failed</returns>
        public bool DeleteMessageWaiting(string orgCallNumber, string targetCallNumber)
        {
            // This method takes a second device number instead of a call ID, and its registration
            // carries neither value.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.DeleteMessageWaiting);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.DeleteMessageWaiting(orgCallNumber, targetCallNumber, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("DeleteMessageWaiting", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        orgCallNumber, targetCallNumber);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        /// <summary>
        /// This function redirects a call
        /// </summary>
        /// <param name="divertedCallNo">device number from which the function is generated</param>
        /// <param name="destinationNumber">destination device number</param>
        /// <param name="flg">determines whether the diversion is permanent or not</param>
        /// <param name="callID">callID of the divertedCallNumber device</param>
        /// <returns>true when success, false when failed</returns>
        public bool RedirectCall(string divertedCallNo, string destinationNumber,
                                    bool flg, string callID)
        {
            // flg is logged through bool.ToString, so it appears as "True" or "False" in the
            // request log.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.RedirectCall);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.RedirectCall(divertedCallNo, destinationNumber, flg, callID, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("RedirectCall", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        divertedCallNo, destinationNumber, flg.ToString(), callID);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function listens in to a specific call
        /// </summary>
        /// <param name="orgCallNumber">device number from which the function is generated</param>
        /// <param name="flg">indicates whether the operation is permanent of not</param>
        /// <param name="targetCallNumber">device number to whom to listen in</param>
        /// <param name="failedCallID">indicates which call has failed</param>
        /// <returns>true when success, false when failed</returns>
        public bool ListenIn(string orgCallNumber, bool flg,
                                        string targetCallNumber, string failedCallID)
        {
            // flg is logged as "True" or "False". failedCallID is the last value passed to the
            // library before the request ID.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.ListenIn);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.ListenIn(orgCallNumber, flg, targetCallNumber, failedCallID, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("ListenIn", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        orgCallNumber, flg.ToString(),
                                                        targetCallNumber, failedCallID);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This funciton activates busy override for a specific device
        /// </summary>
        /// <param name="orgCallNumber">originating device number</param>
        /// <param name="flg">determines whether the operation is permanent or not</param>
        /// <param name="targetCallNumber">the target number</param>
        /// <param name="failedCallID">indicates which call has failed</param>
        /// <returns>true when success, false when fialed</returns>
        public bool BusyOverride(string orgCallNumber, bool flg,
                                       string targetCallNumber, string failedCallID)
        {
            // Same parameter order as ListenIn and TakeOver: originating number, flg, target
            // number, then failedCallID.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.BusyOverride);

            //Call the API Library Funciton
            m_ERR = KXCstaAPILibrary.BusyOverride(orgCallNumber, flg, targetCallNumber, failedCallID, m_FuncID);

            //Log the API Request in the file
            CClientEngineLogFileController.APIRequestLog("BusyOverride", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        orgCallNumber, flg.ToString(),
                                                        targetCallNumber, failedCallID);

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }


        /// <summary>
        /// This function takes over a call from a specific device
        /// </summary>
        /// <param name="orgCallNumber">originating device number</param>
        /// <param name="flg">determines whether the operation is permanent or not</param>
        /// <param name="targetCallNumber">the target number</param>
        /// <param name="failedCallID">indicates which call has failed</param>
        /// <returns>true when success, false when fialed</returns>
        public bool TakeOver(string orgCallNumber, bool flg,
                                       string targetCallNumber, string failedCallID)
        {
            // Follows the same register, call, log and release steps as ListenIn and BusyOverride.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.TakeOver);

            m_ERR = KXCstaAPILibrary.TakeOver(orgCallNumber, flg, targetCallNumber, failedCallID, m_FuncID);

            // Logged with flg as "True" or "False", followed by targetCallNumber and failedCallID.
            CClientEngineLogFileController.APIRequestLog("TakeOver", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        orgCallNumber, flg.ToString(),
                                                        targetCallNumber, failedCallID);

            // Any code other than OctStatusOK releases the registered ID before returning false.
            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        /// <summary>
        /// This function used for call back operaion and request the call back loop 
        /// </summary>
        /// <param name="reqDev">request operation device ID</param>
        /// <param name="trDev">target operation device ID</param>
        /// <param name="cbid">call back ID</param>
        /// <returns>true when success, false when failed</returns>
        public bool CallBackInvoke(string reqDev, string trDev, int cbid)
        {
            // Registered with the function kind alone. The emergencyButtonId choice below is
            // computed only after registration, so the ID exists even if PBX_Type is read while it
            // is being changed elsewhere.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.CallBackInvoke);

            // Default value passed to the library as emergencyButtonId. It stays 4 for every PBX
            // type not named in the switch below, including a type whose value is not set or one
            // added to the enum later.
            int emergencyButtonId = 4;
            // PBX_Type is read from CDataStrucPBXEvent.SegmentInformation every time this method
            // runs, so a change to it between calls changes the value sent on the next request.
            // The four types listed share the value 8. Adding or removing a type from this group
            // changes only the last argument passed to the library; registration and logging are
            // unaffected.
            switch (CDataStrucPBXEvent.SegmentInformation.PBX_Type)
            {
                case CDataStrucMain.PBXType.NSX6000:
                case CDataStrucMain.PBXType.NSX1000:
                case CDataStrucMain.PBXType.NSX2000:
                case CDataStrucMain.PBXType.NSV6000:
                    emergencyButtonId = 8;
                    break;
            }

            // emergencyButtonId goes to the library but not into the log, so the log line alone
            // does not show whether 4 or 8 was sent. Note that the request ID comes before
            // emergencyButtonId in this call rather than last.
            m_ERR = KXCstaAPILibrary.CallBackInvoke(reqDev, trDev, cbid, m_FuncID, emergencyButtonId);

            // cbid is logged through ToString after reqDev and trDev.
            CClientEngineLogFileController.APIRequestLog("CallBackInvoke", m_FuncID.ToString(),
                                                        m_ERR.ToString(),
                                                        reqDev, trDev, cbid.ToString());

            if (m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        /// <summary>
        /// Send request Button Press
        /// </summary>
        /// <param name="buttonPressExtNo">extension number on which the button is pressed</param>
        /// <param name="button">the button to be pressed</param>
        /// <returns>true when success, false when failed</returns>
        public bool ButtonPress(string buttonPressExtNo, int button)
        {
            // button is passed to the library as received, with no range check in this method. It
            // is logged through ToString.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.ButtonPress);
            m_ERR = KXCstaAPILibrary.ButtonPress(buttonPressExtNo, button, m_FuncID);

            CClientEngineLogFileController.APIRequestLog("ButtonPress", m_FuncID.ToString(),
                m_ERR.ToString(), buttonPressExtNo, button.ToString());

            // Same outcome handling as the other methods: any code other than OctStatusOK releases
            // the ID and returns false.
            if(m_ERR == ErrorCode.OctStatusOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }
    }
}
