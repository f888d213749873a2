/*
 * Builds request structures for CA server and system-data queries and updates, and hands each one
 * to the shared request queue in CAPIReqController, which sends them to the server one at a time.
 * Every queued method only fills the fields it was given, registers the structure and returns
 * true. That true means the request was queued, not that the server answered or even that the send
 * succeeded; replies are not handled in this class. Login is the one path that skips the queue: it
 * calls the CSTA library directly, tracks the call with a function ID and returns whether the
 * library reported ErrorCode.NONE.
 */
using System.Collections.Generic;
using CBaseServerInfor = ClientEngine.APIRequestDataStrucDefine.CBaseServerInfor;
using ClientEngine.Controller;
using KXCstaAPI;
using ClientEngine.DataStructure;
using ClientEngine.APIRequestDataStrucDefine;

namespace ClientEngine.APIRequest
{
    /// <summary>
    /// The only state kept here is the two fields used by CAServerLogin; the queue every other
    /// method feeds lives in the controller singleton, so which instance is used does not matter to
    /// them.
    /// </summary>
    class CClientEngServerInfor
    {
        /// <summary>
        /// Function ID of the most recent CAServerLogin call; each login overwrites it, so it
        /// identifies only the latest attempt.
        /// </summary>
        private int m_FuncID;
        /// <summary>
        /// Library error code from the most recent login; it is a field rather than a local but is
        /// read only inside CAServerLogin.
        /// </summary>
        private ErrorCode m_ERR;
        #region === [ Request Server Infor List ] ===


        //CA Server가 속해 있는 Network departments 에 있는 connected CA servers ID 및 talk bundle 조회
        public bool GetCAServerComContactList(int ascId)
        {
            // Every Get method in this class takes an ascId and stores it in its request, while
            // none of the Set methods carries one.
            CBaseServerInfor.SReqGetCAServerComContactList reqGetCAServerComContactList = new CBaseServerInfor.SReqGetCAServerComContactList();
            reqGetCAServerComContactList.ascId = ascId;
            // If the queue was empty, the controller sends this request immediately; otherwise it
            // waits behind earlier requests until NextAPICall reaches it.
            CAPIReqController.GetInstance.RegisterAPIQueue(reqGetCAServerComContactList);
            return true;
        }
        
        // Extension에 설정된 기능 버튼의 정보 조회
        public bool GetCAServerFunctionList(string orgCallNumber, int ascId)
        {
            // ascId and the calling number are copied in as given; nothing here checks them, so
            // empty or null values go to the queue unchanged.
            CBaseServerInfor.SReqGetCAServerFunctionList reqGetCAServerFunctionList = new CBaseServerInfor.SReqGetCAServerFunctionList();
            reqGetCAServerFunctionList.ascId = ascId;
            reqGetCAServerFunctionList.orgCallNumber = orgCallNumber;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqGetCAServerFunctionList);
            return true;
        }
        /// <summary>
        /// The request keeps a reference to the caller's list, not a copy, so the caller should not
        /// change the list while the request is still waiting in the queue.
        /// </summary>
        public bool SetCAServerFunctionList(string extNumber, List<CDataStrucServerInfor.CAFunction> lstUpdateFuncList)
        {
            CBaseServerInfor.SReqSetCAServerFunctionList reqSetCAServerFunctionList = new CBaseServerInfor.SReqSetCAServerFunctionList();
            reqSetCAServerFunctionList.extNumber = extNumber;
            reqSetCAServerFunctionList.lstUpdateFuncList = lstUpdateFuncList;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqSetCAServerFunctionList);
            return true;
        }

        //CA Server 의 갱신된 Data의 Revision Value 조회
        public bool GetCAServerDataRevision(string extension, int type, int ascId)
        {
            CBaseServerInfor.SReqGetCAServerDataRevision reqGetCAServerDataRevision = new CBaseServerInfor.SReqGetCAServerDataRevision();
            reqGetCAServerDataRevision.ascId = ascId;
            reqGetCAServerDataRevision.extension = extension;
            // type is passed through unchecked, so any int value reaches the request.
            reqGetCAServerDataRevision.type = type;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqGetCAServerDataRevision);
            return true;
        }

        // CA Server에서 알림창 Pop-Upd 메시지 조회
        public bool GetCAServerSystemAlarm(int ascId)
        {
            CBaseServerInfor.SReqGetCAServerSystemAlarm reqGetCAServerSystemAlarm = new CBaseServerInfor.SReqGetCAServerSystemAlarm();
            reqGetCAServerSystemAlarm.ascId = ascId;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqGetCAServerSystemAlarm);
            return true;
        }

        // VM server 정보 조회
        public bool GetCAServerVMInfo(int ascId)
        {
            CBaseServerInfor.SReqGetCAServerVMInfo reqGetCAServerVMInfo = new CBaseServerInfor.SReqGetCAServerVMInfo();
            reqGetCAServerVMInfo.ascId = ascId;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqGetCAServerVMInfo);
            return true;
        }

        // Internal Incoming Dial Modification 조회
        public bool GetCAServerDialModification(int ascId)
        {
            CBaseServerInfor.SReqGetCAServerDialModification reqGetCAServerDialModification = new CBaseServerInfor.SReqGetCAServerDialModification();
            reqGetCAServerDialModification.ascId = ascId;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqGetCAServerDialModification);
            return true;
        }

        /// <summary>
        /// Both passwords are stored in the request as given and queued like any other request;
        /// unlike the login path, nothing in this method writes them to the log.
        /// </summary>
        public bool SetCAServerWebLogonSecurity(string extensionNo, string oldPassword, string newPassword)
        {
            CBaseServerInfor.SReqSetCAServerWebLogonSecurity reqSetCAServerWebLogonSecurity = new CBaseServerInfor.SReqSetCAServerWebLogonSecurity();
            reqSetCAServerWebLogonSecurity.extensionNo = extensionNo;
            reqSetCAServerWebLogonSecurity.oldPassword = oldPassword;
            reqSetCAServerWebLogonSecurity.newPassword = newPassword;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqSetCAServerWebLogonSecurity);
            return true;
        }

        // CA Server에 연결
        public bool CAServerLogin(string orgCallNumber, string password, CDataStrucMain.AppTitle appTitle, string ipAddress, int port,
            string versionNo, int sessionID, int ascId)
        {
            // The function ID is registered under ascId before the library call because the same
            // ID is passed into that call.
            m_FuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.CALogin, ascId);
            // Sent directly rather than through CAPIReqController, so a login does not wait behind
            // requests that are already queued.
            m_ERR = KXCstaAPILibrary.CAServerLogin(orgCallNumber, password, appTitle, ipAddress, port,
                versionNo, sessionID, m_FuncID, ascId);
            // The password argument is replaced with a fixed mask in the log line, while every
            // other login parameter is logged as given, along with the function ID and error code.
            CClientEngineLogFileController.APIRequestLog(CDataStrucMain.APIFunctonList.CALogin.ToString(), m_FuncID.ToString(), m_ERR.ToString(), orgCallNumber, "****"
                , appTitle.ToString(), ipAddress, port.ToString(), versionNo, sessionID.ToString());
            // Only ErrorCode.NONE counts as success; any other code is a failure.
            if (m_ERR == KXCstaAPI.ErrorCode.NONE)
                return true;
            else
            {
                // On failure the ID is released, so a failed attempt leaves no registered ID
                // behind; on success it stays registered.
                CRequestIdController.RemoveFunctionID(m_FuncID);
                return false;
            }
        }

        // CA Server 로그인 확인
        public bool CAServerVerifyLogin(string orgCallNumber, string ipAddress)
        {
            // Unlike CAServerLogin, this check goes through the queue, so it is sent only after
            // every request queued before it.
            CBaseServerInfor.SReqCAServerVerifyLogin reqCAServerVerifyLogin = new CBaseServerInfor.SReqCAServerVerifyLogin();
            reqCAServerVerifyLogin.orgCallNumber = orgCallNumber;
            reqCAServerVerifyLogin.ipAddress = ipAddress;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqCAServerVerifyLogin);
            return true;
        }

        // 개인화 저장
        public bool SetCAServerUserProfile(string orgCallNumber, CDataStrucServerInfor.GetCAServerUserProfile userProfile)
        {
            CBaseServerInfor.SReqSetCAServerUserProfile reqSetCAServerUserProfile = new CBaseServerInfor.SReqSetCAServerUserProfile();
            reqSetCAServerUserProfile.orgCallNumber = orgCallNumber;
            // The profile object is stored by reference, like the lists in the other Set methods.
            reqSetCAServerUserProfile.userProfile = userProfile;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqSetCAServerUserProfile);
            return true;
        }

        // 개인화 정보 요청
        public bool GetCAServerUserProfile(string orgCallNumber, CDataStrucServerInfor.extAreaType extAreaType, int ascId)
        {
            CBaseServerInfor.SReqGetCAServerUserProfile reqGetCAServerUserProfile = new CBaseServerInfor.SReqGetCAServerUserProfile();
            reqGetCAServerUserProfile.ascId = ascId;
            reqGetCAServerUserProfile.extAreaType = extAreaType;
            reqGetCAServerUserProfile.orgCallNumber = orgCallNumber;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqGetCAServerUserProfile);
            return true;
        }

        // 내선 network department 정보 요청
        public bool GetCAServerNetworkDepartment(int ascId)
        {
            CBaseServerInfor.SReqGetCAServerNetworkDepartment reqGetCAServerNetworkDepartment = new CBaseServerInfor.SReqGetCAServerNetworkDepartment();
            reqGetCAServerNetworkDepartment.ascId = ascId;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqGetCAServerNetworkDepartment);
            return true;
        }

        // Today's Contact List 가져오는 함수
        public bool GetCAServerScheduleList(string extNumber, int ascId)
        {
            CBaseServerInfor.SReqGetCAServerScheduleList reqGetCAServerScheduleList = new CBaseServerInfor.SReqGetCAServerScheduleList();
            reqGetCAServerScheduleList.ascId = ascId;
            reqGetCAServerScheduleList.extNumber = extNumber;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqGetCAServerScheduleList);
            return true;
        }

        // 모닝콜 가져오는 함수
        public bool GetSystemDataInfoWakeUp(string devCallNumber, int ascId)
        {
            CBaseServerInfor.SReqGetSystemDataInfoWakeUp reqGetSystemDataInfoWakeUp = new CBaseServerInfor.SReqGetSystemDataInfoWakeUp();
            reqGetSystemDataInfoWakeUp.ascId = ascId;
            reqGetSystemDataInfoWakeUp.devCallNumber = devCallNumber;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqGetSystemDataInfoWakeUp);
            return true;
        }

        // CallLockLog 가져오는 함수
        public bool GetSystemDataInfoCallLockLog(string devCallNumber, int ascId)
        {
            CBaseServerInfor.SReqGetSystemDataInfoCallLockLog reqGetSystemDataInfoCallLockLog = new CBaseServerInfor.SReqGetSystemDataInfoCallLockLog();
            reqGetSystemDataInfoCallLockLog.ascId = ascId;
            reqGetSystemDataInfoCallLockLog.devCallNumber = devCallNumber;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqGetSystemDataInfoCallLockLog);
            return true;
        }

        // RemoteLock가져오는 함수
        public bool GetSystemDataInfoRemoteLock(string devCallNumber, int ascId)
        {
            CBaseServerInfor.SReqGetSystemDataInfoRemoteLock reqGetSystemDataInfoRemoteLock = new CBaseServerInfor.SReqGetSystemDataInfoRemoteLock();
            reqGetSystemDataInfoRemoteLock.ascId = ascId;
            reqGetSystemDataInfoRemoteLock.devCallNumber = devCallNumber;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqGetSystemDataInfoRemoteLock);
            return true;
        }

        // 모닝콜 저장하는 함수
        public bool SetSystemDataInfoWakeUp(string devCallNumber, CDataStrucServerInfor.GetSystemDataInfoWakeUp wakeUpInfo)
        {
            CBaseServerInfor.SReqSetSystemDataInfoWakeUp reqSetSystemDataInfoWakeUp = new CBaseServerInfor.SReqSetSystemDataInfoWakeUp();
            // The wake-up structure is stored by reference, so the caller should not modify it
            // until the request has been sent.
            reqSetSystemDataInfoWakeUp.wakeUpInfo = wakeUpInfo;
            reqSetSystemDataInfoWakeUp.devCallNumber = devCallNumber;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqSetSystemDataInfoWakeUp);
            return true;
        }

        // SetSystemDataInfoRemoteLock 저장하는 함수
        public bool SetSystemDataInfoRemoteLock(string devCallNumber, bool bLock)
        {
            CBaseServerInfor.SReqSetSystemDataInfoRemoteLock reqSetSystemDataInfoRemoteLock = new CBaseServerInfor.SReqSetSystemDataInfoRemoteLock();
            // bLock is the state to send; the method does not compare it with any current lock
            // state.
            reqSetSystemDataInfoRemoteLock.bLock = bLock;
            reqSetSystemDataInfoRemoteLock.devCallNumber = devCallNumber;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqSetSystemDataInfoRemoteLock);
            return true;
        }

        // 내선 전화기 비밀번호 초기화하는 함수
        public bool SetSystemDataPasswordClear(string devCallNumber)
        {
            CBaseServerInfor.SReqSetSystemDataPasswordClear reqSetSystemDataPasswordClear = new CBaseServerInfor.SReqSetSystemDataPasswordClear();
            // Only the device number is sent: no old password and no ascId go with this request.
            reqSetSystemDataPasswordClear.devCallNumber = devCallNumber;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqSetSystemDataPasswordClear);
            return true;
        }

        // 부재중 전화 정보 가져오는 함수
        public bool GetCAServerMissedCall(string devCallNumber, int ascId)
        {
            CBaseServerInfor.SReqGetCAServerMissedCall reqGetCAServerMissedCall = new CBaseServerInfor.SReqGetCAServerMissedCall();
            reqGetCAServerMissedCall.devCallNumber = devCallNumber;
            reqGetCAServerMissedCall.ascId = ascId;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqGetCAServerMissedCall);
            return true;
        }

        // 다른 CA Server 정보 조회
        public bool GetCAServerOtherCAServersInfo(int ascId)
        {
            CBaseServerInfor.SReqGetCAServerOtherCAServersInfo reqGetCAServerOtherCAServersInfo = new CBaseServerInfor.SReqGetCAServerOtherCAServersInfo();
            reqGetCAServerOtherCAServersInfo.ascId = ascId;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqGetCAServerOtherCAServersInfo);
            return true;
        }
        public bool SetCAServerFunctionName(string extensionNo, string functionName, int iLocationNo)
        {
            // iLocationNo and functionName are passed through without range or null checks.
            CBaseServerInfor.SReqSetCAServerFunctionName reqSetCAServerFunctionName = new CBaseServerInfor.SReqSetCAServerFunctionName();
            reqSetCAServerFunctionName.extensionNo = extensionNo;
            reqSetCAServerFunctionName.functionName = functionName;
            reqSetCAServerFunctionName.iLocationNo = iLocationNo;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqSetCAServerFunctionName);
            return true;
        }

        // 내선 function 이름 확인
        public bool GetCAServerFunctionName(string extensionNo, int ascId)
        {
            CBaseServerInfor.SReqGetCAServerFunctionName reqGetCAServerFunctionName = new CBaseServerInfor.SReqGetCAServerFunctionName();
            reqGetCAServerFunctionName.ascId = ascId;
            reqGetCAServerFunctionName.extensionNo = extensionNo;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqGetCAServerFunctionName);
            return true;
        }

        // Today's Contact List 저장하는 함수
        public bool SetCAServerScheduleList(string extNumber, List<CDataStrucServerInfor.ServerScheduleList> lstUpdatedScheduleList,
                                            bool blendFunctionName, string endFunctionName)
        {
            CBaseServerInfor.SetCAServerScheduleList reqCAServerScheduleList = new CBaseServerInfor.SetCAServerScheduleList();
            // The schedule list and both end-function fields go out together in one request, so
            // changing either end-function value means sending the schedule list as well.
            reqCAServerScheduleList.lstUpdatedScheduleList = lstUpdatedScheduleList;
            reqCAServerScheduleList.extensionNo = extNumber;
            reqCAServerScheduleList.blendFunctionName = blendFunctionName;
            reqCAServerScheduleList.endFunctionName = endFunctionName;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqCAServerScheduleList);
            return true;
        }
        
        public bool GetCAServerLdapInfo(string extensionNo, int ascId)
        {
            // Queried by extension and ascId, while the matching SetCAServerLdapInfoList below
            // sends a list without any ascId.
            CBaseServerInfor.SReqGetCAServerLdapInfo reqGetCAServerLdapInfo = new CBaseServerInfor.SReqGetCAServerLdapInfo();
            reqGetCAServerLdapInfo.ascId = ascId;
            reqGetCAServerLdapInfo.extensionNo = extensionNo;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqGetCAServerLdapInfo);
            return true;
        }

        public bool SetCAServerLdapInfoList(string extensionNo, List<CDataStrucServerInfor.LdapInfo> lstLDAPInfo)
        {
            CBaseServerInfor.SReqSetCAServerLdapInfoList reqSetCAServerLdapInfoList = new CBaseServerInfor.SReqSetCAServerLdapInfoList();
            // The LDAP list is stored by reference, so later changes by the caller before dispatch
            // affect the queued request.
            reqSetCAServerLdapInfoList.lstLDAPInfo = lstLDAPInfo;
            reqSetCAServerLdapInfoList.extensionNo = extensionNo;
            CAPIReqController.GetInstance.RegisterAPIQueue(reqSetCAServerLdapInfoList);
            return true;
        }


        #endregion

    }
}
