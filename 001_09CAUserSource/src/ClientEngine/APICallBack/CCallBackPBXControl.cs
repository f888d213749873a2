/*
 * Turns replies and events from the KXCstaAPI layer into the client engine's own result objects,
 * and passes each one to a matching CClientEngineClientIF member. Most callbacks follow the same
 * steps. They create a fresh output object and copy reqResult and the request ID into it. They
 * read the server type and any other values saved under that reqID from CRequestIdController, and
 * log what they received. Then they release the reqID with RemoveFunctionID before handing the
 * object on. Several getters release the reqID only on failure or once a reply is present, so a
 * reply-less acknowledgement leaves it registered. The logout paths also clear saved device line
 * status data, and a logout event can clear every pending request ID at once.
 */
namespace ClientEngine.APICallBack
{
    using ClientEngine.Controller;
    using ClientEngine.DataStructure;
    using static ClientEngine.DataStructure.CDataStrucPBXControl;
    using DeviceLineStatusEvent = ClientEngine.DataStructure.CDataStrucPBXEvent.DeviceLineStatusEvent;
    using static ClientEngine.DataStructure.CDataStructGetListMember;
    using KXCstaAPI;
    using LoggerIF;
    using System;

    /// <summary>
    /// Declares no fields, so calls share nothing between them except the static
    /// CRequestIdController, CEngineLog and CClientEngineClientIF members they reach.
    /// </summary>
    internal class CCallBackPBXControl
    {
        /// <summary>
        /// Handles the login reply. On RequestComplete it reads the result code and PBX type from
        /// absResult, which must then be a CALoginResult. On any other result it reports API_Fail
        /// with PbxType -1. The reqID is released whatever the outcome.
        /// </summary>
        public void LogIn_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractResult absResult)
        {
            CALogin cloginOutData = new CALogin();
            // The server type is read here, before RemoveFunctionID(reqID) further down, while the
            // request is still registered under reqID.
            cloginOutData.ascId = CRequestIdController.GetServerType(reqID);
            cloginOutData.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][LogIn_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][LogIn_CallBack] reqResult: " + reqResult);
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestComplete)
            {
                // The cast happens only on RequestComplete, so a failed login never depends on the
                // type of absResult.
                cloginOutData.enumLoginResult = ((CALoginResult)absResult).resultCode;
                cloginOutData.PbxType = ((CALoginResult)absResult).PbxType;
                CEngineLog.writeInfo("[APIResponse][LogIn_CallBack] resultCode: " + ((CALoginResult)absResult).resultCode);
            }
            else
            {
                // Example: reqResult RequestFail gives enumLoginResult API_Fail and PbxType -1,
                // whatever absResult holds.
                cloginOutData.enumLoginResult = CDataStrucMain.CALoginError.API_Fail;
                cloginOutData.PbxType = -1;
            }
            // The ID is released unconditionally and before the client is told, unlike the getters
            // below that can keep it registered.
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_CALoginReturn(cloginOutData);
        }

        /// <summary>
        /// Converts a CA login state reply into local CALoginState items, one per API entry. It
        /// reports them together with the function name that was registered for reqID.
        /// </summary>
        public void GetCALoginState_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply absReply)
        {
            GetCALoginState getCALoginState = new GetCALoginState();
            getCALoginState.reqResult = reqResult;
            // GetFunctionName has to run here, before the ID can be released further down.
            getCALoginState.oriAPICall = CRequestIdController.GetFunctionName(reqID);
            getCALoginState.ascId = CRequestIdController.GetServerType(reqID);
            getCALoginState.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetCALoginState_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCALoginState_CallBack] reqResult: " + reqResult);
            // With no reply, the client still receives the object with reqResult set and nothing
            // added to listCALoginState.
            if (absReply != null)
            {
                ClientEngine.DataStructure.CDataStrucPBXControl.CALoginState item = null;
                // The kme fields of each API entry are copied into a new local item. The API
                // objects themselves are not passed on to the client.
                foreach (KXCstaAPI.CALoginState loginState in ((GetCALoginStateResult)absReply).listCALoginState)
                {
                    item = new ClientEngine.DataStructure.CDataStrucPBXControl.CALoginState();
                    item.solbetorExtNumber = loginState.kmeExtNumber;
                    CEngineLog.writeInfo("[APIResponse][GetCALoginState_CallBack] kmeExtNumber: " + loginState.kmeExtNumber);
                    item.solbetorCaType = loginState.kmeCaType;
                    CEngineLog.writeInfo("[APIResponse][GetCALoginState_CallBack] kmeCaType: " + loginState.kmeCaType);
                    getCALoginState.listCALoginState.Add(item);
                }
            }
            // This release rule is shared by the conditional getters: the ID is dropped on
            // RequestFail or whenever a reply is present. RequestComplete with absReply null keeps
            // it, so a later callback for the same reqID can still look up its server type and
            // function name.
            if ((reqResult == CDataStrucMain.RequestCommonResult.RequestFail) || (absReply != null))
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            // The client is notified on every path, including when the reqID is kept.
            CClientEngineClientIF.m_GetCALoginStateReturn(getCALoginState);
        }

        /// <summary>
        /// Reports the system ID, filling systemID only when a GetSystemIDResult reply is present.
        /// </summary>
        public void GetSystemID_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply absReply)
        {
            GetSystemID getSystemIdOutData = new GetSystemID();
            getSystemIdOutData.reqResult = reqResult;
            getSystemIdOutData.ascId = CRequestIdController.GetServerType(reqID);
            getSystemIdOutData.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetSystemID_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetSystemID_CallBack] reqResult: " + reqResult);
            if (absReply != null)
            {
                getSystemIdOutData.systemID = ((GetSystemIDResult)absReply).systemID;
                CEngineLog.writeInfo("[APIResponse][GetSystemID_CallBack] systemID: " + ((GetSystemIDResult)absReply).systemID);
            }
            // Same release rule as GetCALoginState_CallBack. Example: RequestComplete with no
            // reply leaves reqID registered, while RequestFail with no reply releases it.
            if ((reqResult == CDataStrucMain.RequestCommonResult.RequestFail) || (absReply != null))
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetSystemIDReturn(getSystemIdOutData);
        }

        /// <summary>
        /// Copies the system information reply field by field into the local GetSystemInformation
        /// object. This includes PBX type, versions, region code, revision and each part of the PBX
        /// time.
        /// </summary>
        public void GetSystemInformation_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply absReply)
        {
            GetSystemInformation cctiGetSystemInformation = new GetSystemInformation();
            cctiGetSystemInformation.reqResult = reqResult;
            cctiGetSystemInformation.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetSystemInformation_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetSystemInformation_CallBack] reqResult: " + reqResult);
            if (absReply != null)
            {
                cctiGetSystemInformation.pbxType = ((GetSystemInformationResult)absReply).pbxType;
                CEngineLog.writeInfo("[APIResponse][GetSystemInformation_CallBack] pbxType: " + ((GetSystemInformationResult)absReply).pbxType);
                cctiGetSystemInformation.ctiVersion = ((GetSystemInformationResult)absReply).ctiVersion;
                CEngineLog.writeInfo("[APIResponse][GetSystemInformation_CallBack] ctiVersion: " + ((GetSystemInformationResult)absReply).ctiVersion);
                cctiGetSystemInformation.regionCode = ((GetSystemInformationResult)absReply).regionCode;
                CEngineLog.writeInfo("[APIResponse][GetSystemInformation_CallBack] regionCode: " + ((GetSystemInformationResult)absReply).regionCode);
                // The API member is spelled rivision, and it feeds the local revision field.
                cctiGetSystemInformation.revision = ((GetSystemInformationResult)absReply).rivision;
                CEngineLog.writeInfo("[APIResponse][GetSystemInformation_CallBack] revision: " + ((GetSystemInformationResult)absReply).rivision);
                cctiGetSystemInformation.softwareVersion = ((GetSystemInformationResult)absReply).softwareVersion;
                CEngineLog.writeInfo("[APIResponse][GetSystemInformation_CallBack] softwareVersion: " + ((GetSystemInformationResult)absReply).softwareVersion);
                // Each of the nine time parts, from day through year including mindiff and utc, is
                // copied and logged separately into timeInfor.
                cctiGetSystemInformation.timeInfor.day = ((GetSystemInformationResult)absReply).time.day;
                CEngineLog.writeInfo("[APIResponse][GetSystemInformation_CallBack] timeInfor.day: " + ((GetSystemInformationResult)absReply).time.day);
                cctiGetSystemInformation.timeInfor.hour = ((GetSystemInformationResult)absReply).time.hour;
                CEngineLog.writeInfo("[APIResponse][GetSystemInformation_CallBack] timeInfor.hour: " + ((GetSystemInformationResult)absReply).time.hour);
                cctiGetSystemInformation.timeInfor.millisec = ((GetSystemInformationResult)absReply).time.millisec;
                CEngineLog.writeInfo("[APIResponse][GetSystemInformation_CallBack] timeInfor.millisec: " + ((GetSystemInformationResult)absReply).time.millisec);
                cctiGetSystemInformation.timeInfor.mindiff = ((GetSystemInformationResult)absReply).time.mindiff;
                CEngineLog.writeInfo("[APIResponse][GetSystemInformation_CallBack] timeInfor.mindiff: " + ((GetSystemInformationResult)absReply).time.mindiff);
                cctiGetSystemInformation.timeInfor.minute = ((GetSystemInformationResult)absReply).time.minute;
                CEngineLog.writeInfo("[APIResponse][GetSystemInformation_CallBack] timeInfor.minute: " + ((GetSystemInformationResult)absReply).time.minute);
                cctiGetSystemInformation.timeInfor.month = ((GetSystemInformationResult)absReply).time.month;
                CEngineLog.writeInfo("[APIResponse][GetSystemInformation_CallBack] timeInfor.month: " + ((GetSystemInformationResult)absReply).time.month);
                cctiGetSystemInformation.timeInfor.second = ((GetSystemInformationResult)absReply).time.second;
                CEngineLog.writeInfo("[APIResponse][GetSystemInformation_CallBack] timeInfor.second: " + ((GetSystemInformationResult)absReply).time.second);
                cctiGetSystemInformation.timeInfor.utc = ((GetSystemInformationResult)absReply).time.utc;
                CEngineLog.writeInfo("[APIResponse][GetSystemInformation_CallBack] timeInfor.utc: " + ((GetSystemInformationResult)absReply).time.utc);
                cctiGetSystemInformation.timeInfor.year = ((GetSystemInformationResult)absReply).time.year;
                CEngineLog.writeInfo("[APIResponse][GetSystemInformation_CallBack] timeInfor.year: " + ((GetSystemInformationResult)absReply).time.year);
            }
            // Release rule: RequestFail or a present reply drops reqID, and a non-failure without
            // a reply keeps it.
            if ((reqResult == CDataStrucMain.RequestCommonResult.RequestFail) || (absReply != null))
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetSystemInformationReturn(cctiGetSystemInformation);
        }

        /// <summary>
        /// Reports the time service mode, set only from a GetTimeServiceResult reply. It uses the
        /// same conditional release of reqID as the other getters.
        /// </summary>
        public void GetTimeService_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply absReply)
        {
            GetTimeService getTimeServiceOutData = new GetTimeService();
            getTimeServiceOutData.reqResult = reqResult;
            getTimeServiceOutData.ascId = CRequestIdController.GetServerType(reqID);
            getTimeServiceOutData.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetTimeService_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetTimeService_CallBack] reqResult: " + reqResult);
            if (absReply != null)
            {
                getTimeServiceOutData.mode = ((GetTimeServiceResult)absReply).mode;
                CEngineLog.writeInfo("[APIResponse][GetTimeService_CallBack] mode: " + ((GetTimeServiceResult)absReply).mode);
            }
            if ((reqResult == CDataStrucMain.RequestCommonResult.RequestFail) || (absReply != null))
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetTimeServiceReturn(getTimeServiceOutData);
        }

        /// <summary>
        /// Result-only callback for starting CA monitoring. It carries reqResult, reqId and the
        /// server type, and always releases reqID.
        /// </summary>
        public void StartCAMonitor_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            StartCAMonitor startCAMonitorOutData = new StartCAMonitor();
            startCAMonitorOutData.reqResult = reqResult;
            startCAMonitorOutData.reqId = reqID;
            startCAMonitorOutData.ascId = CRequestIdController.GetServerType(reqID);
            CEngineLog.writeInfo("[APIResponse][StartCAMonitor_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][StartCAMonitor_CallBack] reqResult: " + reqResult);
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_StartCAMonitorReturn(startCAMonitorOutData);
        }

        /// <summary>
        /// The start-monitor reply carries only reqResult and reqId, with no server type looked up,
        /// and reqID is always released.
        /// </summary>
        public void StartMonitor_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            StartMonitor startMonitorOutData = new StartMonitor();
            startMonitorOutData.reqResult = reqResult;
            startMonitorOutData.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][StartMonitor_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][StartMonitor_CallBack] reqResult: " + reqResult);
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_StartMonitorReturn(startMonitorOutData);
        }

        /// <summary>
        /// Works the same way as StartMonitor_CallBack, for the stop request.
        /// </summary>
        public void StopMonitor_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            StopMonitor stopMonitorOutData = new StopMonitor();
            stopMonitorOutData.reqResult = reqResult;
            stopMonitorOutData.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][StopMonitor_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][StopMonitor_CallBack] reqResult: " + reqResult);
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_StopMonitorReturn(stopMonitorOutData);
        }

        /// <summary>
        /// Handles an unsolicited CA logout event rather than a request reply, so there is no reqID
        /// to release. The server type comes from the event itself and decides whether every
        /// pending request ID is cleared.
        /// </summary>
        public void CALogoutEvent_Event(CClsAbstractEvent eventResult)
        {
            ClientEngine.DataStructure.CDataStrucPBXControl.CALogoutEvent calogoutEvent = new ClientEngine.DataStructure.CDataStrucPBXControl.CALogoutEvent();
            calogoutEvent.abortType = ((KXCstaAPI.CALogoutEvent)eventResult).abortType;
            // The event's serverType is stored as ascId, the same field the request-based
            // callbacks fill from CRequestIdController.
            calogoutEvent.ascId = ((KXCstaAPI.CALogoutEvent)eventResult).serverType;
            CEngineLog.writeInfo("[APIResponse][CALogoutEvent_Event] abortType: " + calogoutEvent.abortType);
            // Any server type at or below ownServer in the enum's order clears the whole request
            // ID list, while higher values leave pending IDs untouched. The client is notified in
            // both cases.
            if (calogoutEvent.ascId <= CDataStrucServerInfor.serverType.ownServer)
            {
                CRequestIdController.ClearIdCollectorList();
            }
            CClientEngineClientIF.m_CALogoutEvent(calogoutEvent);
        }

        /// <summary>
        /// Handles the reply to a logout request. It releases reqID, then drops saved device line
        /// status data: all of it for ownServer, or only the entries for that server otherwise.
        /// </summary>
        public void CALogout_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            CALogout calogoutOutData = new CALogout();
            calogoutOutData.reqResult = reqResult;
            // The server type must be read before RemoveFunctionID, because the clearing step
            // below branches on it.
            calogoutOutData.ascId = CRequestIdController.GetServerType(reqID);
            calogoutOutData.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][CALogout_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][CALogout_CallBack] reqResult: " + reqResult);
            CRequestIdController.RemoveFunctionID(reqID);
            // A DeviceLineStatusEvent instance is created here only to call its clearing methods,
            // and the reference is dropped right after.
            DeviceLineStatusEvent deviceLineStatusEvent = new DeviceLineStatusEvent();
            // Example: an ascId equal to ownServer empties the whole previous line status map,
            // while any other ascId removes only the data kept for that ascId.
            if (calogoutOutData.ascId == CDataStrucServerInfor.serverType.ownServer)
            {
                deviceLineStatusEvent.RemoveAllDataOfPrevDeviceLineStatusMap();
            }
            else
            {
                deviceLineStatusEvent.RemoveDataOfPrevDeviceLineStatusMap(calogoutOutData.ascId);
            }
            deviceLineStatusEvent = null;
            CClientEngineClientIF.m_CALogoutReturn(calogoutOutData);
        }

        /// <summary>
        /// Overload for a logout outcome that arrives with a server type instead of a request ID.
        /// The bool result becomes RequestComplete or RequestFail, reqId is reported as 0 and
        /// nothing is released from CRequestIdController. The line status clearing is the same as
        /// in the request-based overload.
        /// </summary>
        public void CALogout_CallBack(int ascId, bool result)
        {
            CALogout calogoutOutData = new CALogout();
            if (result)
            {
                calogoutOutData.reqResult = CDataStrucMain.RequestCommonResult.RequestComplete;
            }
            else
            {
                calogoutOutData.reqResult = CDataStrucMain.RequestCommonResult.RequestFail;
            }
            calogoutOutData.ascId = ascId;
            // 0 is the reqId the client sees on this path, since no registered request lies behind
            // it.
            calogoutOutData.reqId = 0;
            CEngineLog.writeInfo("[APIResponse][CALogout_CallBack] ascId: " + ascId);
            CEngineLog.writeInfo("[APIResponse][CALogout_CallBack] reqResult: " + calogoutOutData.reqResult);
            DeviceLineStatusEvent deviceLineStatusEvent = new DeviceLineStatusEvent();
            // The same branch as the request-based overload: ownServer clears every server's saved
            // line status, and any other ascId clears only its own.
            if (calogoutOutData.ascId == CDataStrucServerInfor.serverType.ownServer)
            {
                deviceLineStatusEvent.RemoveAllDataOfPrevDeviceLineStatusMap();
            }
            else
            {
                deviceLineStatusEvent.RemoveDataOfPrevDeviceLineStatusMap(calogoutOutData.ascId);
            }
            deviceLineStatusEvent = null;
            CClientEngineClientIF.m_CALogoutReturn(calogoutOutData);
        }

        /// <summary>
        /// Result-only reply for setting the CA IP address. It logs under the tag
        /// setCAIPAddressResult and always releases reqID.
        /// </summary>
        public void SetCAIPAddress_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            SetCAIPAddress setCAIPAddressOutData = new SetCAIPAddress();
            setCAIPAddressOutData.reqResult = reqResult;
            setCAIPAddressOutData.ascId = CRequestIdController.GetServerType(reqID);
            setCAIPAddressOutData.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][setCAIPAddressResult] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][setCAIPAddressResult] reqResult: " + reqResult);
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_SetCAIPAddressReturn(setCAIPAddressOutData);
        }

        /// <summary>
        /// Copies the supervisor report reply into the local object: average answer time, group,
        /// start time parts and the three call totals. reqID is released whether or not a reply
        /// came, unlike the conditional getters.
        /// </summary>
        public void GetSupervisorReport_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractResult absReply)
        {
            GetSupervisorReport cctiGetSupervisorReport = new GetSupervisorReport();
            cctiGetSupervisorReport.reqResult = reqResult;
            cctiGetSupervisorReport.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetSupervisorReport_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetSupervisorReport_CallBack] reqResult: " + reqResult);
            if (absReply != null)
            {
                cctiGetSupervisorReport.averageAnswerTime = ((GetSupervisorReportResult)absReply).averageAnswerTime;
                CEngineLog.writeInfo("[APIResponse][GetSupervisorReport_CallBack] averageAnswerTime: " + ((GetSupervisorReportResult)absReply).averageAnswerTime);
                cctiGetSupervisorReport.group = ((GetSupervisorReportResult)absReply).group;
                CEngineLog.writeInfo("[APIResponse][GetSupervisorReport_CallBack] group: " + ((GetSupervisorReportResult)absReply).group);
                // The start time is copied part by part, with the same nine parts as the system
                // information time.
                cctiGetSupervisorReport.startTime.day = ((GetSupervisorReportResult)absReply).startTime.day;
                CEngineLog.writeInfo("[APIResponse][GetSupervisorReport_CallBack] startTime.day: " + ((GetSupervisorReportResult)absReply).startTime.day);
                cctiGetSupervisorReport.startTime.hour = ((GetSupervisorReportResult)absReply).startTime.hour;
                CEngineLog.writeInfo("[APIResponse][GetSupervisorReport_CallBack] startTime.hour: " + ((GetSupervisorReportResult)absReply).startTime.hour);
                cctiGetSupervisorReport.startTime.millisec = ((GetSupervisorReportResult)absReply).startTime.millisec;
                CEngineLog.writeInfo("[APIResponse][GetSupervisorReport_CallBack] startTime.millisec: " + ((GetSupervisorReportResult)absReply).startTime.millisec);
                cctiGetSupervisorReport.startTime.mindiff = ((GetSupervisorReportResult)absReply).startTime.mindiff;
                CEngineLog.writeInfo("[APIResponse][GetSupervisorReport_CallBack] startTime.mindiff: " + ((GetSupervisorReportResult)absReply).startTime.mindiff);
                cctiGetSupervisorReport.startTime.minute = ((GetSupervisorReportResult)absReply).startTime.minute;
                CEngineLog.writeInfo("[APIResponse][GetSupervisorReport_CallBack] startTime.minute: " + ((GetSupervisorReportResult)absReply).startTime.minute);
                cctiGetSupervisorReport.startTime.month = ((GetSupervisorReportResult)absReply).startTime.month;
                CEngineLog.writeInfo("[APIResponse][GetSupervisorReport_CallBack] startTime.month: " + ((GetSupervisorReportResult)absReply).startTime.month);
                cctiGetSupervisorReport.startTime.second = ((GetSupervisorReportResult)absReply).startTime.second;
                CEngineLog.writeInfo("[APIResponse][GetSupervisorReport_CallBack] startTime.second: " + ((GetSupervisorReportResult)absReply).startTime.second);
                cctiGetSupervisorReport.startTime.utc = ((GetSupervisorReportResult)absReply).startTime.utc;
                CEngineLog.writeInfo("[APIResponse][GetSupervisorReport_CallBack] startTime.utc: " + ((GetSupervisorReportResult)absReply).startTime.utc);
                cctiGetSupervisorReport.startTime.year = ((GetSupervisorReportResult)absReply).startTime.year;
                CEngineLog.writeInfo("[APIResponse][GetSupervisorReport_CallBack] startTime.year: " + ((GetSupervisorReportResult)absReply).startTime.year);
                cctiGetSupervisorReport.totalCall = ((GetSupervisorReportResult)absReply).totalCall;
                CEngineLog.writeInfo("[APIResponse][GetSupervisorReport_CallBack] totalCall: " + ((GetSupervisorReportResult)absReply).totalCall);
                cctiGetSupervisorReport.totalLostCalls = ((GetSupervisorReportResult)absReply).totalLostCalls;
                CEngineLog.writeInfo("[APIResponse][GetSupervisorReport_CallBack] totalLostCalls: " + ((GetSupervisorReportResult)absReply).totalLostCalls);
                cctiGetSupervisorReport.totalOverflow = ((GetSupervisorReportResult)absReply).totalOverflow;
                CEngineLog.writeInfo("[APIResponse][GetSupervisorReport_CallBack] totalOverflow: " + ((GetSupervisorReportResult)absReply).totalOverflow);
            }
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_GetSupervisorReportReturn(cctiGetSupervisorReport);
        }

        /// <summary>
        /// Maps a password change outcome to a ChangeLoginPasswordFailureType. The value starts at
        /// NoError and changes only when reqResult is RequestFail and clsAbsResult is present,
        /// which must then be a UniversalFailure.
        /// </summary>
        public void ChangeLoginPassword_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractResult clsAbsResult)
        {
            ChangeLoginPassword changeLoginPassword = new ChangeLoginPassword();
            changeLoginPassword.reqResult = reqResult;
            changeLoginPassword.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][ChangeLoginPassword_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][ChangeLoginPassword_CallBack] reqResult: " + reqResult);
            changeLoginPassword.loginFailureType = ChangeLoginPasswordFailureType.NoError;
            if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail && clsAbsResult != null)
            {
                changeLoginPassword.loginFailureType = ChangeLoginPasswordFailureType.UniversalFailure;
                // Worked cases: universalFailureType 1 with OperationErrorType 0x1f gives
                // PasswordNotMatchCondition. Type 1 with any other operation error, or any other
                // type, stays UniversalFailure. RequestFail with a null result stays NoError, and
                // so does RequestComplete.
                if (((UniversalFailure)clsAbsResult).universalFailureType == 1 && ((UniversalFailure)clsAbsResult).OperationErrorType == 0x1f)
                {
                    changeLoginPassword.loginFailureType = ChangeLoginPasswordFailureType.PasswordNotMatchCondition;
                }
            }
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_ChangeLoginPasswordReturn(changeLoginPassword);
        }

        /// <summary>
        /// Builds the absent message result mostly from data saved with the request. The extension
        /// number, message text and request type all come from CRequestIdController under reqID,
        /// and the failure type comes from CCommonHelper.
        /// </summary>
        public void SetAbsentMessage_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractResult errInfor)
        {
            SetAbsentMessage setAbsentMessageOutData = new SetAbsentMessage();
            setAbsentMessageOutData.reqResult = reqResult;
            setAbsentMessageOutData.ascId = CRequestIdController.GetServerType(reqID);
            setAbsentMessageOutData.reqId = reqID;
            // CCommonHelper derives the failure type from reqResult and errInfor together.
            setAbsentMessageOutData.FailureType = CCommonHelper.GetInstance.GetUniversalFailureType(reqResult, errInfor);
            // These three lookups read values stored when the request was made. They come before
            // RemoveFunctionID so the saved entry is still present.
            setAbsentMessageOutData.ExtensionNumber = CRequestIdController.GetExtensionNumber(reqID);
            setAbsentMessageOutData.AbsentMessage = CRequestIdController.GetSavedString(reqID);
            setAbsentMessageOutData.requestType = CRequestIdController.GetSavedRequestType(reqID);
            CEngineLog.writeInfo("[APIResponse][SetAbsentMessage_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SetAbsentMessage_CallBack] reqResult: " + reqResult);
            CEngineLog.writeInfo("[APIResponse][SetAbsentMessage_CallBack] ExtensionNumber: " + setAbsentMessageOutData.ExtensionNumber);
            CEngineLog.writeInfo("[APIResponse][SetAbsentMessage_CallBack] AbsentMessage: " + setAbsentMessageOutData.AbsentMessage);
            CEngineLog.writeInfo("[APIResponse][SetAbsentMessage_CallBack] requestType: " + setAbsentMessageOutData.requestType);
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_SetAbsentMessageReturn(setAbsentMessageOutData);
        }

        /// <summary>
        /// Works like SetAbsentMessage_CallBack, but only the saved request type is read back. The
        /// failure type is derived in the same way.
        /// </summary>
        public void SetFwdDnd_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractResult errInfor)
        {
            SetFwdDnd setFwdDndOutData = new SetFwdDnd();
            setFwdDndOutData.reqResult = reqResult;
            setFwdDndOutData.ascId = CRequestIdController.GetServerType(reqID);
            setFwdDndOutData.reqId = reqID;
            setFwdDndOutData.requestType = CRequestIdController.GetSavedRequestType(reqID);
            CEngineLog.writeInfo("[APIResponse][SetFwdDnd_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SetFwdDnd_CallBack] reqResult: " + reqResult);
            CEngineLog.writeInfo("[APIResponse][SetFwdDnd_CallBack] requestType: " + setFwdDndOutData.requestType);
            // The failure type is computed after logging and before the ID is released.
            setFwdDndOutData.FailureType = CCommonHelper.GetInstance.GetUniversalFailureType(reqResult, errInfor);
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_SetFwdDndReturn(setFwdDndOutData);
        }

        /// <summary>
        /// Result-only reply for setting a system speed dial, carrying reqResult and reqId. reqID
        /// is always released.
        /// </summary>
        public void SetSystemSpeedDial_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            SetSystemSpeedDial setSystemSpeedDialOutData = new SetSystemSpeedDial();
            setSystemSpeedDialOutData.reqResult = reqResult;
            setSystemSpeedDialOutData.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][SetSystemSpeedDial_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SetSystemSpeedDial_CallBack] reqResult: " + reqResult);
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_SetSystemSpeedDialReturn(setSystemSpeedDialOutData);
        }

        /// <summary>
        /// Result-only reply for setting the time service, carrying reqResult and reqId. reqID is
        /// always released.
        /// </summary>
        public void SetTimeService_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            SetTimeService setTimeServiceOutData = new SetTimeService();
            setTimeServiceOutData.reqResult = reqResult;
            setTimeServiceOutData.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][SetTimeService_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SetTimeService_CallBack] reqResult: " + reqResult);
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_SetTimeServiceReturn(setTimeServiceOutData);
        }

        /// <summary>
        /// Copies the IP address, port and target call number from a GetCAIPAddressResult when a
        /// reply is present. reqID is released in every case.
        /// </summary>
        public void GetCAIPAddress_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractResult absReply)
        {
            GetCAIPAddress getCAIPAddressReturn = new GetCAIPAddress();
            getCAIPAddressReturn.reqResult = reqResult;
            getCAIPAddressReturn.ascId = CRequestIdController.GetServerType(reqID);
            getCAIPAddressReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetCAIPAddress_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetCAIPAddress_CallBack] reqResult: " + reqResult);
            if (absReply != null)
            {
                getCAIPAddressReturn.ipAddress = ((GetCAIPAddressResult)absReply).ipAddress;
                CEngineLog.writeInfo("[APIResponse][GetCAIPAddress_CallBack] ipAddress: " + ((GetCAIPAddressResult)absReply).ipAddress);
                getCAIPAddressReturn.port = ((GetCAIPAddressResult)absReply).port;
                CEngineLog.writeInfo("[APIResponse][GetCAIPAddress_CallBack] port: " + ((GetCAIPAddressResult)absReply).port);
                getCAIPAddressReturn.targetCallNo = ((GetCAIPAddressResult)absReply).targetCallNo;
                CEngineLog.writeInfo("[APIResponse][GetCAIPAddress_CallBack] targetCallNo: " + ((GetCAIPAddressResult)absReply).targetCallNo);
            }
            // Unlike the conditional getters, a reply-less completion still releases reqID here.
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_GetCAIPAddressReturn(getCAIPAddressReturn);
        }

        /// <summary>
        /// Reports the speed dial revision for all tenants. The reply is read as a
        /// GetSystemSpeedDialRevisionResult, and reqID is always released.
        /// </summary>
        public void GetAllTenantSpeedDialRevision_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractResult absReply)
        {
            GetAllTenantSpeedDialRevisionResult getAllTenantSpeedDialRevisionResult = new GetAllTenantSpeedDialRevisionResult();
            getAllTenantSpeedDialRevisionResult.reqResult = reqResult;
            getAllTenantSpeedDialRevisionResult.ascId = CRequestIdController.GetServerType(reqID);
            getAllTenantSpeedDialRevisionResult.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetAllTenantSpeedDialRevision_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetAllTenantSpeedDialRevision_CallBack] reqResult: " + reqResult);
            if (absReply != null)
            {
                getAllTenantSpeedDialRevisionResult.revision = ((GetSystemSpeedDialRevisionResult)absReply).revision;
                CEngineLog.writeInfo("[APIResponse][GetAllTenantSpeedDialRevision_CallBack] revision: " + ((GetSystemSpeedDialRevisionResult)absReply).revision);
            }
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_GetAllTenantSystemSpeedDialRevisionReturn(getAllTenantSpeedDialRevisionResult);
        }

        /// <summary>
        /// Reports the COS level from the reply. No reqID or reqResult is logged here, only the
        /// level when a reply is present, and reqID is always released.
        /// </summary>
        public void GetSystemDataInfoCOS_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply absReply)
        {
            ClientEngine.DataStructure.CDataStrucPBXControl.GetSystemDataInfoCOSResult getSystemDataInfoCOSReturn = new ClientEngine.DataStructure.CDataStrucPBXControl.GetSystemDataInfoCOSResult();
            getSystemDataInfoCOSReturn.reqResult = reqResult;
            getSystemDataInfoCOSReturn.ascId = CRequestIdController.GetServerType(reqID);
            getSystemDataInfoCOSReturn.reqId = reqID;
            if (absReply != null)
            {
                // The API type and the local type share the name GetSystemDataInfoCOSResult, which
                // is why both are written fully qualified.
                getSystemDataInfoCOSReturn.iCOSLevel = ((KXCstaAPI.GetSystemDataInfoCOSResult)absReply).iCOSLevel;
                CEngineLog.writeInfo("[APIResponse][GetSystemDataInfoCOS_CallBack] iCOSLevel: " + getSystemDataInfoCOSReturn.iCOSLevel);
            }
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_GetSystemDataInfoCOSReturn(getSystemDataInfoCOSReturn);
        }

        /// <summary>
        /// Start of the conference group monitor. Like the stop and set calls below, it reports
        /// through the generic PBXEventArgs with only reqResult and reqId, and releases reqID.
        /// </summary>
        public void StartConfGroupMonitor_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            PBXEventArgs pbxEvent = new PBXEventArgs();
            pbxEvent.reqResult = reqResult;
            pbxEvent.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][StartConfGroupMonitor_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][StartConfGroupMonitor_CallBack] reqResult: " + reqResult);
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_StartConfGroupMonitorReturn(pbxEvent);
        }

        /// <summary>
        /// Works the same way as StartConfGroupMonitor_CallBack, for stopping the conference group
        /// monitor.
        /// </summary>
        public void StopConfGroupMonitor_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            PBXEventArgs pbxEvent = new PBXEventArgs();
            pbxEvent.reqResult = reqResult;
            pbxEvent.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][StopConfGroupMonitor_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][StopConfGroupMonitor_CallBack] reqResult: " + reqResult);
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_StopConfGroupMonitorReturn(pbxEvent);
        }

        /// <summary>
        /// Reads the conference group call mode and reports it as the local GroupCallMode. Mode is
        /// left unset when no result is given, and reqID is always released.
        /// </summary>
        public void GetConfGroupCallMode_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractResult clsAbsResult)
        {
            ClientEngine.DataStructure.CDataStrucPBXControl.GetConfGroupCallModeResult getConfGroupCallModeResult = new ClientEngine.DataStructure.CDataStrucPBXControl.GetConfGroupCallModeResult();
            getConfGroupCallModeResult.reqResult = reqResult;
            getConfGroupCallModeResult.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetConfGroupCallMode_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetConfGroupCallMode_CallBack] reqResult: " + reqResult);
            if (clsAbsResult != null)
            {
                // The API mode is cast directly to GroupCallMode, so the client receives the same
                // numeric value under the local enum's names.
                getConfGroupCallModeResult.Mode = (GroupCallMode)((KXCstaAPI.GetConfGroupCallModeResult)clsAbsResult).Mode;
            }
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_GetConfGroupCallModeReturn(getConfGroupCallModeResult);
        }

        /// <summary>
        /// Result-only reply for setting the conference group function list, reported through
        /// PBXEventArgs.
        /// </summary>
        public void SetConfGroupFunctionList_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            PBXEventArgs pbxEvent = new PBXEventArgs();
            pbxEvent.reqResult = reqResult;
            pbxEvent.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][SetConfGroupFunctionList_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SetConfGroupFunctionList_CallBack] reqResult: " + reqResult);
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_SetConfGroupFunctionListReturn(pbxEvent);
        }

        /// <summary>
        /// Result-only reply for setting the conference group flow status, reported through
        /// PBXEventArgs.
        /// </summary>
        public void SetConfGroupFlowStatus_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult)
        {
            PBXEventArgs pbxEvent = new PBXEventArgs();
            pbxEvent.reqResult = reqResult;
            pbxEvent.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][SetConfGroupFlowStatus_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][SetConfGroupFlowStatus_CallBack] reqResult: " + reqResult);
            CRequestIdController.RemoveFunctionID(reqID);
            CClientEngineClientIF.m_SetConfGroupFlowStatusReturn(pbxEvent);
        }

        /// <summary>
        /// Reports the SxdpMaster extension for the extension saved with the request. The whole
        /// body sits inside try/catch. Any exception, including a failed cast of clsAbsReply or one
        /// thrown by the client handler, is logged through CErrorLog and not rethrown.
        /// </summary>
        public void GetSystemDataSxdpMaster_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            try
            {
                GetSystemDataInfoSxdpMaster getSystemSxdpMasterReturn = new GetSystemDataInfoSxdpMaster();
                getSystemSxdpMasterReturn.reqResult = reqResult;
                getSystemSxdpMasterReturn.ascId = CRequestIdController.GetServerType(reqID);
                CEngineLog.writeInfo("[APIResponse][GetSystemDataSxdpMaster_CallBack] reqID: " + reqID);
                CEngineLog.writeInfo("[APIResponse][GetSystemDataSxdpMaster_CallBack] reqResult: " + reqResult);
                if (clsAbsReply != null)
                {
                    // ExtNumber is looked up from the saved request data only when a reply is
                    // present.
                    getSystemSxdpMasterReturn.SxdpMasterExtNumber = ((GetSystemDataInfoSxdpMasterResult)clsAbsReply).SxdpMasterExtension;
                    CEngineLog.writeInfo("[APIResponse][GetSystemDataSxdpMaster_CallBack] SxdpMasterExtNumber: " + getSystemSxdpMasterReturn.SxdpMasterExtNumber);
                    getSystemSxdpMasterReturn.ExtNumber = CRequestIdController.GetExtensionNumber(reqID);
                    CEngineLog.writeInfo("[APIResponse][GetSystemDataSxdpMaster_CallBack] extensionNumber: " + getSystemSxdpMasterReturn.ExtNumber);
                }
                // This release rule differs from the other getters: the ID is dropped only on
                // RequestFail or LinkResult, and a reply arriving does not release it. So
                // RequestComplete with a reply keeps reqID registered.
                if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail || reqResult == CDataStrucMain.RequestCommonResult.LinkResult)
                {
                    CRequestIdController.RemoveFunctionID(reqID);
                }
                CClientEngineClientIF.m_GetSystemDataInfoSxdpMaster_Result(getSystemSxdpMasterReturn);
            }
            catch (Exception ex)
            {
                CErrorLog.writeError("[APIResponse][GetSystemDataSxdpMaster_CallBack]" + ex.ToString());
            }
        }

        /// <summary>
        /// Builds a list of extension and SxdpMaster pairs from the reply, one GetSxdpMaster per
        /// entry. It uses the usual conditional release of reqID.
        /// </summary>
        public void GetAllSxdpMaster_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply clsAbsReply)
        {
            GetAllSxdpMaster getAllSxdpMasterReturn = new GetAllSxdpMaster();
            getAllSxdpMasterReturn.reqResult = reqResult;
            getAllSxdpMasterReturn.ascId = CRequestIdController.GetServerType(reqID);
            getAllSxdpMasterReturn.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetAllSxdpMaster_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetAllSxdpMaster_CallBack] reqResult: " + reqResult);
            if (clsAbsReply != null)
            {
                GetSxdpMaster getSxdpMaster = null;
                // The reply is read as a GetAllSxdpMasterListResult, and each element of its
                // SxdpMasterList is copied into a new local item.
                foreach (GetAllSxdpMasterResult sxdpMaster in ((GetAllSxdpMasterListResult)clsAbsReply).SxdpMasterList)
                {
                    getSxdpMaster = new GetSxdpMaster();
                    getSxdpMaster.extensionNumber = sxdpMaster.extensionNumber;
                    CEngineLog.writeInfo("[APIResponse][GetAllSxdpMaster_CallBack] extensionNumber: " + sxdpMaster.extensionNumber);
                    getSxdpMaster.sxdpMasterExtension = sxdpMaster.SxdpMasterExtension;
                    CEngineLog.writeInfo("[APIResponse][GetAllSxdpMaster_CallBack] SxdpMasterExtension: " + sxdpMaster.SxdpMasterExtension);
                    getAllSxdpMasterReturn.listSxdpMaster.Add(getSxdpMaster);
                }
            }
            // Release rule: RequestFail or a present reply drops reqID, and a reply-less
            // non-failure keeps it for a later callback.
            if ((reqResult == CDataStrucMain.RequestCommonResult.RequestFail) || (clsAbsReply != null))
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            CClientEngineClientIF.m_GetAllSxdpMasterReturn(getAllSxdpMasterReturn);
        }

        /// <summary>
        /// Reports the location ID from the reply, with the same conditional release of reqID as
        /// the other getters.
        /// </summary>
        public void GetDeviceLocation_CallBack(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractReply absReply)
        {
            GetDeviceLocation deviceLocationOutData = new GetDeviceLocation();
            deviceLocationOutData.reqResult = reqResult;
            deviceLocationOutData.ascId = CRequestIdController.GetServerType(reqID);
            deviceLocationOutData.reqId = reqID;
            CEngineLog.writeInfo("[APIResponse][GetDeviceLocation_CallBack] reqID: " + reqID);
            CEngineLog.writeInfo("[APIResponse][GetDeviceLocation_CallBack] reqResult: " + reqResult);
            if (absReply != null)
            {
                deviceLocationOutData.locationID = ((GetDeviceLocationResult)absReply).locationID;
                CEngineLog.writeInfo("[APIResponse][GetDeviceLocation_CallBack] locationID " + deviceLocationOutData.locationID);
            }
            if ((reqResult == CDataStrucMain.RequestCommonResult.RequestFail) || (absReply != null))
            {
                CRequestIdController.RemoveFunctionID(reqID);
            }
            // Only the client handler call is guarded, so a throw on the receiving side is logged
            // instead of escaping. By that point reqID has already been released where the rule
            // calls for it, and exceptions earlier in the method are not caught.
            try
            {
                CClientEngineClientIF.m_GetDeviceLocation(deviceLocationOutData);
            }
            catch (Exception ex)
            {
                CErrorLog.writeError("[APIResponse][GetDeviceLocation_CallBack]" + ex.ToString());
            }
        }
    }
}
