/*
 * Wraps the KXCstaAPI library's ICD group operations: agent login status, group login and logout,
 * the enabled group list, group monitoring, report reset and wrap-up. Every method follows one
 * pattern. It gets a request ID from CRequestIdController tagged with its own APIFunctonList
 * entry, passes that ID to the matching library call, logs the call, and returns whether the code
 * equals BRA_CSTA_ERROR_NONE. On success the ID stays registered; on any other code it is removed
 * before false is returned. The class keeps no fields, so its only shared state is the ID registry
 * in CRequestIdController.
 */
using ClientEngine.DataStructure;
using ClientEngine.Controller;

using KXCstaAPI;

namespace ClientEngine.APIRequest2
{
    /// <summary>
    /// Holds no state, so methods can be called in any order. The only required order is the one
    /// inside each method: register, call, log, then possibly remove.
    /// </summary>
    class CClientEngICDGroup
    {
        public bool GetAgentLoginStatus(string orgCallNumber)
        {
            // The ID must be registered before the library call because the call takes it as an
            // argument.
            int requestId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetAgentLoginStatus);

            ErrorCode eRetCode = KXCstaAPILibrary.GetAgentLoginStatus(orgCallNumber, requestId);

            // Logs every outcome, including failures, with the ID, the returned code and the
            // arguments.
            CClientEngineLogFileController.APIRequestLog("GetAgentLoginStatus", requestId.ToString(), eRetCode.ToString(), orgCallNumber);

            // True only means the library returned BRA_CSTA_ERROR_NONE for the request. The
            // registered ID is kept.
            if (eRetCode == ErrorCode.BRA_CSTA_ERROR_NONE)
            {
                return true;
            }
            else
            {
                // Drops the registry entry for a request the library rejected. The log line above
                // has already recorded the ID.
                CRequestIdController.RemoveFunctionID(requestId);
                return false;
            }
        }

        public bool ICDGroupLogin(string orgCallNumber, string icdGroupDialNumber)
        {
            int requestId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.ICDGroupLogin);

            // Passes both the caller's number and the group dial number, and both also go to the
            // log.
            ErrorCode eRetCode = KXCstaAPILibrary.ICDGroupLogin(orgCallNumber, icdGroupDialNumber, requestId);


            CClientEngineLogFileController.APIRequestLog("ICDGroupLogin", requestId.ToString(), eRetCode.ToString(), orgCallNumber, icdGroupDialNumber);

            if (eRetCode == ErrorCode.BRA_CSTA_ERROR_NONE)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(requestId);
                return false;
            }
        }
        /// <summary>
        /// Takes the same arguments as ICDGroupLogin but registers the ICDGroupLogout entry, so the
        /// two requests are told apart by their function entry.
        /// </summary>
        public bool ICDGroupLogout(string orgCallNumber, string icdGroupDialNumber)
        {
            int requestId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.ICDGroupLogout);

            ErrorCode eRetCode = KXCstaAPILibrary.ICDGroupLogout(orgCallNumber, icdGroupDialNumber, requestId);


            CClientEngineLogFileController.APIRequestLog("ICDGroupLogout", requestId.ToString(), eRetCode.ToString(), orgCallNumber, icdGroupDialNumber);

            if (eRetCode == ErrorCode.BRA_CSTA_ERROR_NONE)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(requestId);
                return false;
            }
        }

        public bool GetCAEnabledICDGroupList(string orgCallNumber)
        {
            int requestId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAEnabledICDGroupList);

            // Takes only the caller's number, like GetAgentLoginStatus.
            ErrorCode eRetCode = KXCstaAPILibrary.GetCAEnabledICDGroupList(orgCallNumber, requestId);


            CClientEngineLogFileController.APIRequestLog("GetCAEnabledICDGroupList", requestId.ToString(), eRetCode.ToString(), orgCallNumber);

            if (eRetCode == ErrorCode.BRA_CSTA_ERROR_NONE)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(requestId);
                return false;
            }
        }

        /// <summary>
        /// Takes only the group dial number, with no caller number. The same holds for
        /// StopMonitorICDGroup and ResetReportICDGroup.
        /// </summary>
        public bool StartMonitorICDGroup(string icdGroupDialNumber)
        {
            int requestId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.StartMonitorICDGroup);

            ErrorCode eRetCode = KXCstaAPILibrary.StartMonitorICDGroup(icdGroupDialNumber, requestId);


            CClientEngineLogFileController.APIRequestLog("StartMonitorICDGroup", requestId.ToString(), eRetCode.ToString(), icdGroupDialNumber);

            if (eRetCode == ErrorCode.BRA_CSTA_ERROR_NONE)
            {
                return true;
            }
            else
            {
                // Removes the ID only on failure. A successful start keeps its ID registered, just
                // as the other methods do.
                CRequestIdController.RemoveFunctionID(requestId);
                return false;
            }
        }
        public bool StopMonitorICDGroup(string icdGroupDialNumber)
        {
            int requestId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.StopMonitorICDGroup);

            ErrorCode eRetCode = KXCstaAPILibrary.StopMonitorICDGroup(icdGroupDialNumber, requestId);


            CClientEngineLogFileController.APIRequestLog("StopMonitorICDGroup", requestId.ToString(), eRetCode.ToString(), icdGroupDialNumber);

            if (eRetCode == ErrorCode.BRA_CSTA_ERROR_NONE)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(requestId);
                return false;
            }
        }
        public bool ResetReportICDGroup(string icdGroupDialNumber)
        {
            int requestId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.ResetReportICDGroup);

            // The log call below names the method by a literal string. If the method is renamed,
            // that string must be kept in step with it by hand.
            ErrorCode eRetCode = KXCstaAPILibrary.ResetReportICDGroup(icdGroupDialNumber, requestId);


            CClientEngineLogFileController.APIRequestLog("ResetReportICDGroup", requestId.ToString(), eRetCode.ToString(), icdGroupDialNumber);

            if (eRetCode == ErrorCode.BRA_CSTA_ERROR_NONE)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(requestId);
                return false;
            }
        }
        public bool SetWrapUp(string orgCallNumber, string icdGroupDialNumber)
        {
            int requestId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetWrapUp);

            // Sends the caller's number and the group dial number, in that order, like
            // ICDGroupLogin.
            ErrorCode eRetCode = KXCstaAPILibrary.SetWrapUp(orgCallNumber, icdGroupDialNumber, requestId);


            CClientEngineLogFileController.APIRequestLog("SetWrapUp", requestId.ToString(), eRetCode.ToString(), orgCallNumber, icdGroupDialNumber);

            if (eRetCode == ErrorCode.BRA_CSTA_ERROR_NONE)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(requestId);
                return false;
            }
        }
        public bool CancelWrapUp(string orgCallNumber, string icdGroupDialNumber)
        {
            int requestId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.CancelWrapUp);

            // Uses the same arguments as SetWrapUp but registers the CancelWrapUp entry.
            ErrorCode eRetCode = KXCstaAPILibrary.CancelWrapUp(orgCallNumber, icdGroupDialNumber, requestId);


            CClientEngineLogFileController.APIRequestLog("CancelWrapUp", requestId.ToString(), eRetCode.ToString(), orgCallNumber, icdGroupDialNumber);

            if (eRetCode == ErrorCode.BRA_CSTA_ERROR_NONE)
            {
                return true;
            }
            else
            {
                // Same cleanup as every other method: a rejected cancel leaves no ID behind.
                CRequestIdController.RemoveFunctionID(requestId);
                return false;
            }
        }
    }
}
