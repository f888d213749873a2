using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup
{
    /// <summary>
    /// ICD 그룹 로그인 요구
    /// </summary>
    public class SReqICDGroupLogin : IBaseReqInterface
    {
        public string orgCallNumber, icdGroupDialNumber;
        #region Implementation of IBaseReqInterface
        /// <summary>
        /// CSTA로 ICD 그룹 로그인 요구 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngICDGroup clientAPI = new CClientEngICDGroup();

            bool bResult;

            // The order is caller number, then group dial number. Both fields are declared as
            // strings on one line, so a swap would still compile.
            bResult = clientAPI.ICDGroupLogin(orgCallNumber, icdGroupDialNumber);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
