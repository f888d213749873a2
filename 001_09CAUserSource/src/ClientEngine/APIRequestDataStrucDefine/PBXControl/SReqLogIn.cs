using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.PBXControl
{
    /// <summary>
    /// CSTA PBX  Control : 로그인 요구
    /// </summary>
    public class SReqLogIn : IBaseReqInterface
    {
        public string orgCallNumber, password;
        public CDataStrucMain.AppTitle appTitle;
        public string ipAddress;
        public int port;
        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CSTA로 PBX  Control : 로그인 요구 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngPBXControl clientAPI = new CClientEngPBXControl();

            bool bResult;
            // The server type is always ownServer here. Unlike SReqCAServerLogin, no session id,
            // ascId or invoke id is passed to the login call.
            bResult = clientAPI.LogIn(orgCallNumber, password, appTitle, ipAddress, port, CDataStrucServerInfor.serverType.ownServer);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
