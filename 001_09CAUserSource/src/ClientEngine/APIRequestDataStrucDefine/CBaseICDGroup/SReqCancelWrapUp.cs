using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup
{
    /// <summary>
    /// 모니터링하는 ICD 그룹의 사용자에 대한 기록 취소 요구
    /// </summary>
    public class SReqCancelWrapUp : IBaseReqInterface
    {
        public string orgCallNumber;
        public string icdGroupDialNumber;
        #region Implementation of IBaseReqInterface
        /// <summary>
        /// CSTA로 모니터링하는 ICD 그룹의 사용자에 대한 기록 취소 요구 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngICDGroup clientAPI = new CClientEngICDGroup();

            bool bResult;

            // Both numbers go through unchanged. The return value of CancelWrapUp becomes the
            // result, so false here means the engine reported failure.
            bResult = clientAPI.CancelWrapUp(orgCallNumber, icdGroupDialNumber);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
