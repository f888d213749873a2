using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup
{
    /// <summary>
    /// ICD 그룹 보고서 리셋에 대한 요구
    /// </summary>
    public class SReqResetReportICDGroup : IBaseReqInterface
    {
        public string icdGroupDialNumber;
        #region Implementation of IBaseReqInterface
        /// <summary>
        /// CSTA로 ICD 그룹 보고서 리셋에 대한 요구 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngICDGroup clientAPI = new CClientEngICDGroup();

            bool bResult;
            // Only the group dial number is sent. No caller number is passed, so nothing here ties
            // the reset to a single user.
            bResult = clientAPI.ResetReportICDGroup(icdGroupDialNumber);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
