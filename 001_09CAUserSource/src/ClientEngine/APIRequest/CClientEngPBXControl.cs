/*
 * Sends PBX requests such as login, logout, monitoring, forwarding, speed dial and time-service
 * settings, in one of two ways. Most methods register a function ID with CRequestIdController,
 * pass it into a KXCstaAPILibrary call, and log the request with the library's result code. If
 * that result is not NoError, they remove the ID again and return false. GetCALoginState,
 * GetTimeService and StartCAMonitor instead fill a request struct and put it on
 * CAPIReqController's queue, returning true on every path. The fields m_FuncID and m_ERR are
 * reused by every direct call.
 */
using KXCstaAPI;
using ClientEngine.Controller;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequest
{
    /// <summary>
    /// Holds only the last function ID and result code, so an instance carries no other state
    /// between calls.
    /// </summary>
    internal class CClientEngPBXControl
    {
        /// <summary>API 機能ID</summary>
        int m_FuncID;

        /// <summary>リターンコード</summary>
        ErrorCode m_ERR;

        /// <summary>ログ出力時のパスワード表示</summary>
        private const string MaskedPassword = "********";

        #region CALogin

        /// <summary>CALogin API Execute</summary>
        /// <param name="orgCallNumber">発信者電話番号</param>
        /// <param name="password">パスワード</param>
        /// <param name="appTitle">Application区分</param>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="port">ポート番号</param>
        /// <param name="ascId">ACS ID</param>
        public bool LogIn(string orgCallNumber, string password, CDataStrucMain.AppTitle appTitle, string ipAddress, int port, int ascId)
        {
            // Registered before the library call because the ID is one of that call's arguments;
            // this overload also binds the ID to the given ascId.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.CALogin, ascId);

            m_ERR = KXCstaAPILibrary.CALogin(
                orgCallNumber,
                password,
                appTitle,
                ipAddress,
                port,
                m_FuncID);

            // The log entry is written whether or not the call succeeded, and it carries the
            // result code so failures can be told apart.
            CClientEngineLogFileController.APIRequestLog("LogIn", m_FuncID.ToString(), m_ERR.ToString()
                                                                 , orgCallNumber, MaskedPassword, appTitle.ToString(), ipAddress, port.ToString());
            // This flag is set before the result is checked, so it becomes true even when CALogin
            // returns an error.
            CClientEngineDataBuffer.GetInstance.IsPBXMode = true;
            if (m_ERR == ErrorCode.NoError)
            {
                return true;
            }
            else
            {
                // The ID was registered before the call, so a rejected call must remove it here or
                // the controller would keep an entry for a request that was never accepted.
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        #endregion

        #region GetCALoginState

        /// <summary>GetCALoginState API Execute</summary>
        /// <param name="orgCallNumber">発信者番号</param>
        /// <param name="ascId">ACS ID</param>
        public bool GetCALoginState(string orgCallNumber,
                                    int ascId)
        {

            // No function ID is registered and no library call is made here; the struct is only
            // queued, so any ID and the library result come from whatever processes the queue.
            ClientEngine.APIRequestDataStrucDefine.PBXControl.SReqGetCALoginState pbxParam
                = new ClientEngine.APIRequestDataStrucDefine.PBXControl.SReqGetCALoginState();

            pbxParam.orgCallNumber = orgCallNumber;
            pbxParam.ascId = ascId;

            CAPIReqController.GetInstance.RegisterAPIQueue(pbxParam);

            // Returns true once the request is queued, which says nothing about whether the later
            // library call succeeds.
            return true;
        }

        #endregion

        #region GetSystemID

        /// <summary>GetSystemID API Execute</summary>
        /// <param name="ascId">ACS ID</param>
        public bool GetSystemID(int ascId)
        {
            // ascId is passed both when registering the ID and to the library, tying the request
            // and its ID to the same ACS.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetSystemID, ascId);

            // Argument order here is the function ID first and then ascId.
            m_ERR = KXCstaAPILibrary.GetSystemID(m_FuncID, ascId);

            CClientEngineLogFileController.APIRequestLog("GetSystemID", m_FuncID.ToString(), m_ERR.ToString());

            if (m_ERR == ErrorCode.NoError)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        #endregion

        #region GetSystemInformation

        /// <summary>GetSystemInformation API Execute</summary>
        public bool GetSystemInformation()
        {
            // Uses the registration overload without an ascId, so the entry is tied only to the
            // function kind.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetSystemInformation);

            // The registered ID is the only argument, so the library call has no other input from
            // the caller.
            m_ERR = KXCstaAPILibrary.GetSystemInformation(m_FuncID);

            CClientEngineLogFileController.APIRequestLog("GetSystemInformation", m_FuncID.ToString(), m_ERR.ToString());

            if (m_ERR == ErrorCode.NoError)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        #endregion

        #region GetTimeService

        /// <summary>GetTimeService API Execute</summary>
        /// <param name="tenantNo">Tenant No</param>
        /// <param name="ascId">ACS ID</param>
        public bool GetTimeService(int tenantNo, int ascId)
        {
            ClientEngine.APIRequestDataStrucDefine.PBXControl.SReqGetTimeService pbxParam
                = new ClientEngine.APIRequestDataStrucDefine.PBXControl.SReqGetTimeService();

            pbxParam.ascId = ascId;
            pbxParam.tenantNo = tenantNo;

            // Queued like GetCALoginState; tenantNo and ascId are copied into the struct and used
            // later by the queue's processing.
            CAPIReqController.GetInstance.RegisterAPIQueue(pbxParam);
            
            // true means only that the request was queued, not that the time service was read.
            return true;
        }

        #endregion

        #region StartCAMonitor

        /// <summary>StartCAMonitor API Execute</summary>
        /// <param name="orgCallNumber">発信者番号</param>
        public bool StartCAMonitor(string orgCallNumber)
        {
            // Queued rather than sent directly, unlike StartMonitor below, which calls the library
            // at once with the same kind of number.
            ClientEngine.APIRequestDataStrucDefine.PBXControl.SReqStartCAMonitor pbxParam
                = new ClientEngine.APIRequestDataStrucDefine.PBXControl.SReqStartCAMonitor();

            pbxParam.orgCallNumber = orgCallNumber;

            CAPIReqController.GetInstance.RegisterAPIQueue(pbxParam);

            // Returns true once queued; a failure of the later call cannot be reported through
            // this return value.
            return true;
        }

        #endregion

        #region StartMonitor

        /// <summary>StartMonitor API Execute</summary>
        /// <param name="orgCallNumber">発信者番号</param>
        public bool StartMonitor(string orgCallNumber)
        {
            // Direct counterpart to StartCAMonitor: the ID is registered without an ascId and the
            // result comes back at once.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.StartMonitor);

            m_ERR = KXCstaAPILibrary.StartMonitor(orgCallNumber, m_FuncID);

            CClientEngineLogFileController.APIRequestLog("StartMonitor", m_FuncID.ToString(), m_ERR.ToString()
                                                         , orgCallNumber);

            if (m_ERR == ErrorCode.NoError)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        #endregion

        #region CALogout

        /// <summary>CALogout API Execute</summary>
        /// <param name="ascId">ACS ID</param>
        public bool CALogout(int ascId)
        {

            // Registered with ascId so the ID is tied to the ACS being logged out.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.CALogout, ascId);

            m_ERR = KXCstaAPILibrary.CALogout(m_FuncID, ascId);

            CClientEngineLogFileController.APIRequestLog("CALogout", m_FuncID.ToString(), m_ERR.ToString());

            if (m_ERR == ErrorCode.NoError)
            {
                // The monitor list for this ascId is cleared only when the logout call is
                // accepted; on failure it stays as it was.
                PBXExtensionNumberCollector.GetInstance.ClearPBXMonitorList(ascId);
                return true;
            }
            else
            {
                // Only the ID is removed on failure; the monitor list is left untouched.
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        #endregion

        #region SetCAIPAddress

        /// <summary>SetCAIPAddress API Execute</summary>
        /// <param name="orgCallNumber">実行者番号</param>
        /// <param name="ipAddress">IPアドレス</param>
        /// <param name="port">ポート番号</param>
        public bool SetCAIPAddress(string orgCallNumber, string ipAddress, int port)
        {
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetCAIPAddress);
            // The IP address and port are passed through unchecked; checking them is left to the
            // library.
            m_ERR = KXCstaAPILibrary.SetCAIPAddress(orgCallNumber, ipAddress, port, m_FuncID);

            CClientEngineLogFileController.APIRequestLog("SetCAIPAddress", m_FuncID.ToString(), m_ERR.ToString()
                                                         , orgCallNumber, ipAddress, port.ToString());

            if (m_ERR == ErrorCode.NoError)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        #endregion

        #region GetSupervisorReport
        //-- 2013/09/27 add ver4.3 ---------->>>>
        /// <summary>GetSupervisorReport API Execute</summary>
        /// <param name="icdGroupDialNumber">ICD Group番号</param>
        public bool GetSupervisorReport(string icdGroupDialNumber)
        {
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetSupervisorReport);

            // The ICD group dial number is passed as given and also logged as given.
            m_ERR = KXCstaAPILibrary.GetSupervisorReport(icdGroupDialNumber, m_FuncID);

            CClientEngineLogFileController.APIRequestLog("GetSupervisorReport", m_FuncID.ToString(), m_ERR.ToString(), icdGroupDialNumber);

            if (m_ERR == ErrorCode.NoError)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }
        //-- 2013/09/27 add ver4.3 ----------<<<<
#endregion

        #region ChangeLoginPassword

        /// <summary>ChangeLoginPassword API Execute</summary>
        /// <param name="orgCallNumber">発信番号</param>
        /// <param name="oldPassword">旧パスワード</param>
        /// <param name="newPassword">新パスワード</param>
        public bool ChangeLoginPassword(string orgCallNumber, string oldPassword, string newPassword)
        {
            // Registered without an ascId, like the other settings calls below.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.ChangeLoginPassword);

            // Both real passwords go to the library, while the log line below gets the mask in
            // place of each of them.
            m_ERR = KXCstaAPILibrary.ChangeLoginPassword(orgCallNumber, oldPassword, newPassword, m_FuncID);

            // Two mask entries stand in for the old and the new password, in that order.
            CClientEngineLogFileController.APIRequestLog("ChangeLoginPassword", m_FuncID.ToString(), m_ERR.ToString(), orgCallNumber, MaskedPassword, MaskedPassword);

            if (m_ERR == ErrorCode.NoError)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }
        #endregion

        #region SetFwdDnd

        /// <summary>SetFwdDnd API Execute</summary>
        /// <param name="orgCallNumber">発信番号</param>
        /// <param name="intFwdType">内線転送種別</param>
        /// <param name="intFwdDiallingNumber">内線転送先番号</param>
        /// <param name="intActivateFwd">内線転送ポリシーの設定</param>
        /// <param name="extFwdType">外線転送種別</param>
        /// <param name="extFwdDiallingNumber">外線転送先番号</param>
        /// <param name="extActivateFwd">外線転送ポリシーの設定</param>
        public bool SetFwdDnd(string orgCallNumber, CDataStrucMain.IntFwdDNDType intFwdType, string intFwdDiallingNumber, bool intActivateFwd, CDataStrucMain.ExtFwdDNDType extFwdType, string extFwdDiallingNumber, bool extActivateFwd)
        {
            // Registered before the call, and removed again below only if the library rejects the
            // request.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetFwdDnd);

            // Internal and external forwarding settings are sent in one call, so a rejection
            // applies to the whole request rather than to one half of it.
            m_ERR = KXCstaAPILibrary.SetFwdDnd(orgCallNumber, intFwdType, intFwdDiallingNumber, intActivateFwd, extFwdType, extFwdDiallingNumber, extActivateFwd, m_FuncID);

            // Every argument is logged, with enums and bools written as their ToString text, so
            // the log shows the exact settings requested.
            CClientEngineLogFileController.APIRequestLog("SetFwdDnd", m_FuncID.ToString(), m_ERR.ToString()
                                                         , orgCallNumber
                                                         , intFwdType.ToString()
                                                         , intFwdDiallingNumber
                                                         , intActivateFwd.ToString()
                                                         , extFwdType.ToString()
                                                         , extFwdDiallingNumber
                                                         , extActivateFwd.ToString());

            if (m_ERR == ErrorCode.NoError)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        #endregion

        #region SetSystemSpeedDial

        /// <summary>SetSystemSpeedDial API Execute</summary>
        /// <param name="orgCallNumber">発信番号</param>
        /// <param name="serialNumber">ダイヤル番号</param>
        /// <param name="registeredDigits">登録番号</param>
        /// <param name="characterType">文字タイプ</param>
        /// <param name="speedDialName">名称</param>
        public bool SetSystemSpeedDial(string orgCallNumber, int serialNumber, string registeredDigits, CDataStrucMain.CharacterType characterType, string speedDialName)
        {
            // Registered without an ascId like the other settings calls.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetSystemSpeedDial);

            // serialNumber is passed through unchecked, so any range limit on it is left to the
            // library.
            m_ERR = KXCstaAPILibrary.SetSystemSpeedDial(orgCallNumber, serialNumber, registeredDigits, characterType, speedDialName, m_FuncID);

            CClientEngineLogFileController.APIRequestLog("SetSystemSpeedDial", m_FuncID.ToString(), m_ERR.ToString()
                                                         , orgCallNumber
                                                         , serialNumber.ToString()
                                                         , registeredDigits
                                                         , characterType.ToString()
                                                         , speedDialName);

            if (m_ERR == ErrorCode.NoError)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        #endregion

        #region SetTimeService

        /// <summary>SetTimeService API Execute</summary>
        /// <param name="tenantNo">Tenant No</param>
        /// <param name="mode">时刻服务模式</param>
        public bool SetTimeService(int tenantNo, CDataStrucMain.TimeServiceMode mode)
        {
            // Unlike GetTimeService, which queues its request, this call goes to the library
            // directly and reports the result at once.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetTimeService);

            // The function ID is the last argument, after tenantNo and mode.
            m_ERR = KXCstaAPILibrary.SetTimeService(tenantNo, mode, m_FuncID);

            CClientEngineLogFileController.APIRequestLog("SetTimeService", m_FuncID.ToString(), m_ERR.ToString()
                                                         , tenantNo.ToString()
                                                         , mode.ToString());

            if (m_ERR == ErrorCode.NoError)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        #endregion
        
        #region GetCAIPAddress
        /// <summary>GetCAIPAddress API Execute</summary>
        /// <param name="targetCallNo">対象番号</param>
        /// <param name="ascId">ACS ID</param>
        public bool GetCAIPAddress(string targetCallNo, int ascId)
        {
            // Registered with ascId, matching the ascId passed to the library below.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAIPAddress, ascId);

            // Argument order is the number, then the function ID, then ascId, which differs from
            // GetSystemID's order of ID first and then ascId.
            m_ERR = KXCstaAPILibrary.GetCAIPAddress(targetCallNo, m_FuncID , ascId);

            CClientEngineLogFileController.APIRequestLog("GetCAIPAddress", m_FuncID.ToString(), m_ERR.ToString(), targetCallNo);

            if (m_ERR == ErrorCode.NoError)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }
        #endregion

        #region GetCALoginStateForBasicModeChat
        
        /// <summary>GetCALoginStateForBasicModeChat API Execute</summary>
        /// <param name="orgCallNumber">発信依頼者の番号</param>
        /// <param name="ascId">ACS ID</param>
        public bool GetCALoginStateForBasicModeChat(string orgCallNumber, int ascId)
        {
            // Registered under its own function kind, although the library call below is
            // GetCALoginState, so only the registered kind separates this request from a plain
            // login-state query.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCALoginStateForBasicModeChat, ascId);

            // Calls the library directly, whereas the GetCALoginState method above only queues a
            // request.
            m_ERR = KXCstaAPILibrary.GetCALoginState(orgCallNumber, m_FuncID, ascId);

            CClientEngineLogFileController.APIRequestLog("GetCALoginStateForBasicModeChat", m_FuncID.ToString(), m_ERR.ToString(), orgCallNumber);

            if (m_ERR == ErrorCode.NoError)
            {
                return true;
            }
            else
            {
                // Removes the ID registered under GetCALoginStateForBasicModeChat when the library
                // rejects the call.
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        #endregion
    }
}
