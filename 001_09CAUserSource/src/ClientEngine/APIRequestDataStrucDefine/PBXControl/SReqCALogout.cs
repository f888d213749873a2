using ClientEngine.APIRequest2;

namespace ClientEngine.APIRequestDataStrucDefine.PBXControl
{
    /// <summary>
    /// CSTA PBX  Control : 로그아웃 요구
    /// </summary>
    public class SReqCALogout : IBaseReqInterface
    {
        public int ascId;
        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CSTA로 PBX  Control : 로그아웃 요구 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngPBXControl clientAPI = new CClientEngPBXControl();

            // Only ascId is passed to the logout call, with no caller number. The engine's boolean
            // is returned as is.
            bool bResult = clientAPI.CALogout(ascId);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
