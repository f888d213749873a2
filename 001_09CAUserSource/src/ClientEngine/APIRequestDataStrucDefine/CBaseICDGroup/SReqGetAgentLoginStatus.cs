using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup
{
    /// <summary>
    /// 사용자의 로그인 상태 요구
    /// </summary>
    public class SReqGetAgentLoginStatus : IBaseReqInterface
    {
        public string orgCallNumber;
        #region Implementation of IBaseReqInterface
        /// <summary>
        /// CSTA로 사용자의 로그인 상태 요구 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngICDGroup clientAPI = new CClientEngICDGroup();

            bool bResult;

            // Only the caller's own number is sent. The field is read here, so it has to be
            // assigned before MakeCSTACall runs.
            bResult = clientAPI.GetAgentLoginStatus(orgCallNumber);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
