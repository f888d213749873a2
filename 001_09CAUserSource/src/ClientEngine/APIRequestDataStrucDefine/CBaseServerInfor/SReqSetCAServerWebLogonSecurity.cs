using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseServerInfor
{
    /// <summary>
    /// CA서버 Web 로그인 보안적용 변경 요청
    /// </summary>
    public class SReqSetCAServerWebLogonSecurity : IBaseReqInterface
    {
        public string extensionNo, oldPassword, newPassword;

        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CSTA로 CA서버 Web 로그인 보안적용 변경 요청 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor clientAPI = new CClientEngServerInfor();

            // The order is extension, old password, new password. All three are strings on one
            // line, so a swap would not be caught by the compiler.
            bool bResult = clientAPI.SetCAServerWebLogonSecurity(extensionNo, oldPassword, newPassword);
            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
