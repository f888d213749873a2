/*
 * Sends a CA server login request carrying the number, password, app title, IP address, port,
 * version, session ID and ascId held in the fields. MakeCSTACall first gets an invoke id from
 * CRequestIdController under CALogin for this ascId. It then hands every field plus that id to
 * CClientEngServerInfor.CAServerLogin and reports true only when that call does.
 */
using ClientEngine.APIRequest2;
using ClientEngine.Controller;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseServerInfor
{
    /// <summary>
    /// CA서버에 로그인  (TCP연결)
    /// </summary>
    public class SReqCAServerLogin : IBaseReqInterface
    {
        public string orgCallNumber;
        public string password;
        public CDataStrucMain.AppTitle appTitle;
        public string ipAddress;
        public int port;
        public string versionNo;
        public int sessionID;
        public int ascId;
        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CSTA로 CA서버 로그인  (TCP연결) 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor clientObj = new CClientEngServerInfor();

            bool bResult = false;
            // The id is taken before the send, so it has already been obtained even when
            // CAServerLogin returns false.
            int invokeId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.CALogin, ascId);

            if (clientObj.CAServerLogin(orgCallNumber, password, appTitle, ipAddress, port, versionNo, sessionID, ascId, invokeId))
            {
                bResult = true;
            }

            clientObj = null;

            return (bResult);
        }
        #endregion
    }
}
