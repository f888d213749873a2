using ClientEngine.APIRequest2;

namespace ClientEngine.APIRequestDataStrucDefine.PBXControl
{
    /// <summary>
    /// CSTA PBX  Control : 모니터 시작 요구
    /// </summary>
    public class SReqStartMonitor : IBaseReqInterface
    {
        public string orgCallNumber;
        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CSTA로 PBX  Control : 모니터 시작 요구 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngPBXControl clientAPI = new CClientEngPBXControl();

            // Only the caller number is passed. Unlike SReqStartCAMonitor, no ascId or invoke id
            // is used for this monitor start.
            bool bResult = clientAPI.StartMonitor(orgCallNumber);

            clientAPI = null;

            return (bResult);
        }
        #endregion
    }
}
