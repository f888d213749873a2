using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseServerInfor
{
    /// <summary>
    /// CA서버 로그인 권한 검사
    /// </summary>
    public class SReqCAServerVerifyLogin : IBaseReqInterface
    {
        public string orgCallNumber;
        public string ipAddress;

        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CSTA로 CA서버 로그인 권한 검사 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor clientObj = new CClientEngServerInfor();

            // Only the caller number and IP address are sent. Unlike SReqCAServerLogin, no
            // password goes with this request, and the result comes straight from the engine.
            bool bResult = clientObj.CAServerVerifyLogin(orgCallNumber, ipAddress);

            clientObj = null;

            return (bResult);
        }

        #endregion
    }
}
