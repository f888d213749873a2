using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;
using ClientEngine.Controller;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseServerInfor
{
    /// <summary>
    /// CA서버 스케쥴 데이터 요청
    /// </summary>
    public class SReqGetCAServerScheduleList : IBaseReqInterface
    {
        public int ascId;
        public string extNumber;
        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CSTA로 CA서버 스케쥴 데이터 요청 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor clientAPI = new CClientEngServerInfor();
            
            // The extension number comes first and ascId second. No invoke id is involved, and the
            // engine's boolean is returned without change.
            bool bResult = clientAPI.GetCAServerScheduleList(extNumber, ascId);

            clientAPI = null;
            
            return (bResult);
        }

        #endregion
    }
}
