/*
 * Handles the replies to ICD group requests that come back through KXCstaAPI, one method per
 * request kind. Each method builds a fresh result object from CDataStrucICDGroup and copies the
 * reply's status into it. It logs the request ID and status, releases the request ID in
 * CRequestIdController, and passes the object to the matching CClientEngineClientIF return
 * handler. The methods share no state; they rely only on their arguments and those static
 * controllers. GetAgentLoginStatus_CallBack is the one exception to the release step: it frees its
 * ID only on a failed or link result.
 */
namespace ClientEngine.APICallBack
{
    /// <summary>
    /// Has no fields, so callbacks can arrive in any order without affecting one another.
    /// </summary>
    class CCallBackICDGroup
    {
        /********** Control Request **********/

        public void ICDGroupLogin_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult)
        {
            // A new result object is built for every reply, so the object handed to the client is
            // never shared with an earlier reply.
            ClientEngine.DataStructure.CDataStrucICDGroup.ICDGroupLogin _ICDGroupLogin
                = new ClientEngine.DataStructure.CDataStrucICDGroup.ICDGroupLogin();

            _ICDGroupLogin.reqResult = reqResult;


            LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupLogin_CallBack] reqID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupLogin_CallBack] reqResult: " + reqResult);
            // The ID is released before the client handler is invoked, so it is freed even if that
            // handler throws.
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(reqID);

            ClientEngine.Controller.CClientEngineClientIF.m_ICDGroupLoginReturn(_ICDGroupLogin);
        }



        /// <summary>
        /// Carries only the status, following the same log, release and forward order as the login
        /// callback.
        /// </summary>
        public void ICDGroupLogout_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult)
        {
            ClientEngine.DataStructure.CDataStrucICDGroup.ICDGroupLogout _ICDGroupLogout
                = new ClientEngine.DataStructure.CDataStrucICDGroup.ICDGroupLogout();

            _ICDGroupLogout.reqResult = reqResult;

            LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupLogout_CallBack] reqID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupLogout_CallBack] reqResult: " + reqResult);
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(reqID);

            ClientEngine.Controller.CClientEngineClientIF.m_ICDGroupLogoutReturn(_ICDGroupLogout);
        }



        /// <summary>
        /// Forwards only the status of the start-monitoring request; no other reply data is read.
        /// </summary>
        public void StartMonitorICDGroup_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult)
        {
            ClientEngine.DataStructure.CDataStrucICDGroup.StartMonitorICDGroup _StartMonitorICDGroup
                = new ClientEngine.DataStructure.CDataStrucICDGroup.StartMonitorICDGroup();

            _StartMonitorICDGroup.reqResult = reqResult;

            LoggerIF.CEngineLog.writeInfo("[APIResponse][StartMonitorICDGroup_CallBack] reqID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIResponse][StartMonitorICDGroup_CallBack] reqResult: " + reqResult);
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(reqID);

            ClientEngine.Controller.CClientEngineClientIF.m_StartMonitorICDGroupReturn(_StartMonitorICDGroup);
        }



        /// <summary>
        /// Mirrors the start-monitoring callback, using the stop data type and its return handler.
        /// </summary>
        public void StopMonitorICDGroup_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult)
        {
            ClientEngine.DataStructure.CDataStrucICDGroup.StopMonitorICDGroup _StopMonitorICDGroup
                = new ClientEngine.DataStructure.CDataStrucICDGroup.StopMonitorICDGroup();

            _StopMonitorICDGroup.reqResult = reqResult;

            LoggerIF.CEngineLog.writeInfo("[APIResponse][StopMonitorICDGroup_CallBack] reqID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIResponse][StopMonitorICDGroup_CallBack] reqResult: " + reqResult);
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(reqID);

            ClientEngine.Controller.CClientEngineClientIF.m_StopMonitorICDGroupReturn(_StopMonitorICDGroup);
        }



        /// <summary>
        /// Only the status of the reset reply is passed on.
        /// </summary>
        public void ResetReportICDGroup_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult)
        {
            ClientEngine.DataStructure.CDataStrucICDGroup.ResetReportICDGroup _ResetReportICDGroup
                = new ClientEngine.DataStructure.CDataStrucICDGroup.ResetReportICDGroup();

            _ResetReportICDGroup.reqResult = reqResult;

            LoggerIF.CEngineLog.writeInfo("[APIResponse][ResetReportICDGroup_CallBack] reqID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIResponse][ResetReportICDGroup_CallBack] reqResult: " + reqResult);
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(reqID);

            ClientEngine.Controller.CClientEngineClientIF.m_ResetReportICDGroupReturn(_ResetReportICDGroup);
        }



        /// <summary>
        /// Unlike the status-only callbacks, this one may also carry a result object holding the
        /// enabled group members.
        /// </summary>
        public void GetCAEnabledICDGroupList_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, KXCstaAPI.CClsAbstractResult absResult)
        {
            ClientEngine.DataStructure.CDataStrucICDGroup.GetCAEnabledICDGroupList _GetCAEnabledICDGroupList
                = new ClientEngine.DataStructure.CDataStrucICDGroup.GetCAEnabledICDGroupList();

            _GetCAEnabledICDGroupList.reqResult = reqResult;

            LoggerIF.CEngineLog.writeInfo("[APIResponse][GetCAEnabledICDGroupList_CallBack] reqID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIResponse][GetCAEnabledICDGroupList_CallBack] reqResult: " + reqResult);
            // A null absResult leaves the member list as the constructor set it, and the client
            // still receives the status.
            if (absResult != null)
            {
                // A non-null absResult must be a GetCAEnabledICDGroupListResult. The direct cast
                // throws otherwise, and then neither the ID release nor the forwarding below runs.
                _GetCAEnabledICDGroupList.SetEnableICDGroupList(((KXCstaAPI.GetCAEnabledICDGroupListResult)absResult).groupMembers);
                LoggerIF.CEngineLog.writeInfo("[APIResponse][GetCAEnabledICDGroupList_CallBack] groupMembers: " + ((KXCstaAPI.GetCAEnabledICDGroupListResult)absResult).groupMembers);
            }
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(reqID);

            ClientEngine.Controller.CClientEngineClientIF.m_GetCAEnabledICDGroupListReturn(_GetCAEnabledICDGroupList);
        }



        /// <summary>
        /// The reply arrives as a CClsAbstractReply rather than a result, and it is turned into a
        /// list of per-group login states.
        /// </summary>
        public void GetAgentLoginStatus_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult, KXCstaAPI.CClsAbstractReply clsAbsReply)
        {
            ClientEngine.DataStructure.CDataStrucICDGroup.GetAgentLoginStatus _GetAgentLoginStatus
                = new ClientEngine.DataStructure.CDataStrucICDGroup.GetAgentLoginStatus();

            _GetAgentLoginStatus.reqResult = reqResult;


            LoggerIF.CEngineLog.writeInfo("[APIResponse][GetAgentLoginStatus_CallBack] reqID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIResponse][GetAgentLoginStatus_CallBack] reqResult: " + reqResult);
            if (clsAbsReply != null)
            {
                // The variable is declared outside the loop, but each pass assigns a new instance,
                // so every list entry is a distinct object.
                ClientEngine.DataStructure.CDataStrucICDGroup.AgentLoginStatus _AgentLoginStatus = null;
                // The reply must be a GetAgentLoginStatusResult for this cast to succeed. An empty
                // listAgentLoginStatus sends the client an empty list with the status.
                foreach (KXCstaAPI.AgentLoginStatus agentLoginStatus in ((KXCstaAPI.GetAgentLoginStatusResult)clsAbsReply).listAgentLoginStatus)
                {
                    _AgentLoginStatus = new ClientEngine.DataStructure.CDataStrucICDGroup.AgentLoginStatus();
                    _AgentLoginStatus.icdGroupDialNumber = agentLoginStatus.icdGroupDialNumber;
                    LoggerIF.CEngineLog.writeInfo("[APIResponse][GetAgentLoginStatus_CallBack] icdGroupDialNumber: " + agentLoginStatus.icdGroupDialNumber);

                    _AgentLoginStatus.loggedInState = agentLoginStatus.loggedInState;
                    LoggerIF.CEngineLog.writeInfo("[APIResponse][GetAgentLoginStatus_CallBack] loggedInState: " + agentLoginStatus.loggedInState);
                    // Entries keep the reply's order, one per icdGroupDialNumber and loggedInState
                    // pair.
                    _GetAgentLoginStatus.listAgentLoginStatus.Add(_AgentLoginStatus);
                }
            }

            // The ID is released only for RequestFail or LinkResult. After any other status it
            // stays registered in CRequestIdController after this call returns.
            if (reqResult == ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult.RequestFail || reqResult == ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult.LinkResult)
            {
                ClientEngine.Controller.CRequestIdController.RemoveFunctionID(reqID);
            }

            // The client is notified for every status, whether or not the ID was released above.
            ClientEngine.Controller.CClientEngineClientIF.m_GetAgentLoginStatusReturn(_GetAgentLoginStatus);
        }



        /// <summary>
        /// Carries only the status of the set-wrap-up request; the ID is always released before
        /// forwarding.
        /// </summary>
        public void SetWrapUp_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult)
        {
            ClientEngine.DataStructure.CDataStrucICDGroup.SetWrapUp _SetWrapUp
                = new ClientEngine.DataStructure.CDataStrucICDGroup.SetWrapUp();

            _SetWrapUp.reqResult = reqResult;

            LoggerIF.CEngineLog.writeInfo("[APIResponse][SetWrapUp_CallBack] reqID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIResponse][SetWrapUp_CallBack] reqResult: " + reqResult);
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(reqID);

            ClientEngine.Controller.CClientEngineClientIF.m_SetWrapUpReturn(_SetWrapUp);
        }



        /// <summary>
        /// Counterpart to SetWrapUp_CallBack, with the same status-only, release-then-forward
        /// steps.
        /// </summary>
        public void CancelWrapUp_CallBack(int reqID, ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult reqResult)
        {
            ClientEngine.DataStructure.CDataStrucICDGroup.CancelWrapUp _CancelWrapUp
                = new ClientEngine.DataStructure.CDataStrucICDGroup.CancelWrapUp();

            _CancelWrapUp.reqResult = reqResult;

            LoggerIF.CEngineLog.writeInfo("[APIResponse][CancelWrapUp_CallBack] reqID: " + reqID);
            LoggerIF.CEngineLog.writeInfo("[APIResponse][CancelWrapUp_CallBack] reqResult: " + reqResult);
            ClientEngine.Controller.CRequestIdController.RemoveFunctionID(reqID);

            ClientEngine.Controller.CClientEngineClientIF.m_CancelWrapUpReturn(_CancelWrapUp);
        }
    }
}
