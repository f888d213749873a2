using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;
using ClientEngine.Controller;


namespace ClientEngine.APIRequestDataStrucDefine.CBaseServerInfor
{
    /// <summary>
    /// CA서버 다이얼 변경 데이터 요청
    /// </summary>
    public class SReqGetCAServerDialModification : IBaseReqInterface
    {
        public int ascId;
        #region Implementation of IBaseReqInterface

        /// <summary>
        /// 전송하는 CA명령어는 없으며 명령어 전송에 필요한 인자가 없다
        /// </summary>
        /// <returns> True: Operation success, False: Operation Failure </returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor clientAPI = new CClientEngServerInfor();
            // Only ascId is sent and no invoke id is registered, so this request carries nothing
            // beyond ascId. The engine's boolean is the result.
            bool bResult = clientAPI.GetCAServerDialModification(ascId);
            clientAPI = null;
            
            return (bResult);
        }

        #endregion
    }
}
