using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.PBXControl
{
    /// <summary>
    /// ICD 그룹에 등록되어 있는 모든 출동 현황 요구
    /// </summary>
    public class SReqGetSupervisorReport : IBaseReqInterface
    {
        public string icdGroupDialNumber;
        #region Implementation of IBaseReqInterface
        /// <summary>
        /// CSTA로 ICD 그룹에 등록되어 있는 모든 출동 현황 요구 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngPBXControl clientAPI = new CClientEngPBXControl();
            bool bResult;

            // Only the ICD group dial number is sent, although this class sits with the PBX
            // control requests. The engine's boolean is returned unchanged.
            bResult = clientAPI.GetSupervisorReport(icdGroupDialNumber);

            clientAPI = null;
            
            return (bResult);
        }

        #endregion
    }
}
