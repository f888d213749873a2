using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.PBXControl
{
    /// <summary>
    /// Queued request that sends Get CA IP Address for targetCallNo on association ascId when
    /// MakeCSTACall runs. Both fields must be set first.
    /// </summary>
    public class SReqGetCAIPAddress : IBaseReqInterface
    {
        public string targetCallNo;
        public int ascId;
        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CSTA로 PBX  Control : CA IP(Port값 포함한다) 요구 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            // Uses a fresh control object for each call, not the shared one in
            // CClientEngineClientIF, and does not take its lock.
            CClientEngPBXControl clientAPI = new CClientEngPBXControl();
            bool bResult;

            bResult = clientAPI.GetCAIPAddress(targetCallNo, ascId);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
