/*
 * Turns ICD group operations into CBaseICDGroup request objects and registers each one with the
 * CAPIReqController singleton. These operations are agent login state, login and logout, wrap-up,
 * group list, monitoring and report reset. Each method fills only its request's fields from the
 * arguments and returns true without waiting, so callers cannot learn the outcome from the return
 * value. Requests are keyed by the agent's orgCallNumber, the icdGroupDialNumber, or both, and
 * none of them carries an ascId.
 */
namespace ClientEngine.APIRequest
{
    class CClientEngICDGroup
    {
        /// <summary>
        /// Only the agent's orgCallNumber is sent; no group is named, so the request is not limited
        /// to one group.
        /// </summary>
        public bool GetAgentLoginStatus(string orgCallNumber)
        {
            ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqGetAgentLoginStatus reqGetAgentLoginStatus = new ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqGetAgentLoginStatus();
            reqGetAgentLoginStatus.orgCallNumber = orgCallNumber;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetAgentLoginStatus);
            return true;
        }

        /// <summary>
        /// Login needs both the agent number and the group dial number; neither string is checked
        /// for null or empty.
        /// </summary>
        public bool ICDGroupLogin(string orgCallNumber, string icdGroupDialNumber)
        {
            ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqICDGroupLogin reqICDGroupLogin = new ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqICDGroupLogin();
            reqICDGroupLogin.orgCallNumber = orgCallNumber;
            reqICDGroupLogin.icdGroupDialNumber = icdGroupDialNumber;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqICDGroupLogin);
            return true;
        }

        /// <summary>
        /// Logout fills the same two fields as login, so a login and logout pair for one agent and
        /// group must pass matching values.
        /// </summary>
        public bool ICDGroupLogout(string orgCallNumber, string icdGroupDialNumber)
        {
            ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqICDGroupLogout reqICDGroupLogout = new ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqICDGroupLogout();
            reqICDGroupLogout.orgCallNumber = orgCallNumber;
            reqICDGroupLogout.icdGroupDialNumber = icdGroupDialNumber;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqICDGroupLogout);
            return true;
        }

        /// <summary>
        /// The group list request is keyed by the agent's orgCallNumber, like the login status
        /// request.
        /// </summary>
        public bool GetCAEnabledICDGroupList(string orgCallNumber)
        {
            ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqGetCAEnabledICDGroupList reqGetCaICDGroupList = new ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqGetCAEnabledICDGroupList();
            reqGetCaICDGroupList.orgCallNumber = orgCallNumber;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqGetCaICDGroupList);
            return true;
        }

        /// <summary>
        /// Starting and stopping monitoring are separate requests. This class does not record which
        /// groups are being monitored, so repeated start calls queue repeated requests.
        /// </summary>
        public bool StartMonitorICDGroup(string icdGroupDialNumber)
        {
            ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqStartMonitorICDGroup reqStartMonitorIcdGroup = new ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqStartMonitorICDGroup();
            reqStartMonitorIcdGroup.icdGroupDialNumber = icdGroupDialNumber;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqStartMonitorIcdGroup);
            return true;
        }

        public bool StopMonitorICDGroup(string icdGroupDialNumber)
        {
            ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqStopMonitorICDGroup reqStopMonitorIcdGroup = new ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqStopMonitorICDGroup();
            reqStopMonitorIcdGroup.icdGroupDialNumber = icdGroupDialNumber;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqStopMonitorIcdGroup);
            return true;
        }

        /// <summary>
        /// The report reset request carries only the group dial number, with no agent number.
        /// </summary>
        public bool ResetReportICDGroup(string icdGroupDialNumber)
        {
            ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqResetReportICDGroup reqResetReportIcdGroup = new ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqResetReportICDGroup();
            reqResetReportIcdGroup.icdGroupDialNumber = icdGroupDialNumber;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqResetReportIcdGroup);
            return true;
        }

        /// <summary>
        /// SetWrapUp and CancelWrapUp take the same two values and differ only in the request type
        /// they register.
        /// </summary>
        public bool SetWrapUp(string orgCallNumber, string icdGroupDialNumber)
        {
            ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqSetWrapUp reqSetWrapUp = new ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqSetWrapUp();
            reqSetWrapUp.orgCallNumber = orgCallNumber;
            reqSetWrapUp.icdGroupDialNumber = icdGroupDialNumber;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqSetWrapUp);
            return true;
        }

        public bool CancelWrapUp(string orgCallNumber, string icdGroupDialNumber)
        {
            ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqCancelWrapUp reqCancelWrapUp = new ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup.SReqCancelWrapUp();
            reqCancelWrapUp.orgCallNumber = orgCallNumber;
            reqCancelWrapUp.icdGroupDialNumber = icdGroupDialNumber;
            ClientEngine.Controller.CAPIReqController.GetInstance.RegisterAPIQueue(reqCancelWrapUp);
            return true;
        }
    }
}
