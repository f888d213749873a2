using ClientEngine.APIRequest2;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseServerInfor
{
    /// <summary>
    /// CA서버 자료 개정요
    /// </summary>
    public class SReqGetCAServerDataRevision : IBaseReqInterface
    {
        public int ascId;
        public string extension;
        public int type;

        #region Implementation of IBaseReqInterface

        /// <summary>
        /// 자료 개정판 리스트를 요구한다.
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor clientAPI = new CClientEngServerInfor();
            bool bResult;

            // The order is extension, then type, then ascId, with ascId last. No invoke id is
            // registered for this request, and the engine's boolean is returned.
            bResult = clientAPI.GetCAServerDataRevision(extension, type, ascId);
            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
