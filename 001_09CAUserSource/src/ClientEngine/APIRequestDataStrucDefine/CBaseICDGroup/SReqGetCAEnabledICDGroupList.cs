using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup
{
    /// <summary>
    /// 사용자가 등록된 ICD 그룹 리스트 요구
    /// </summary>
    public class SReqGetCAEnabledICDGroupList : IBaseReqInterface
    {
        public string orgCallNumber;
        #region Implementation of IBaseReqInterface
        /// <summary>
        /// CSTA로 사용자가 등록된 ICD 그룹 리스트 요구 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngICDGroup clientAPI = new CClientEngICDGroup();

            bool bResult;

            // A new engine object is made for every call, so no state carries over between
            // requests. The engine's result is returned as is.
            bResult = clientAPI.GetCAEnabledICDGroupList(orgCallNumber);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
