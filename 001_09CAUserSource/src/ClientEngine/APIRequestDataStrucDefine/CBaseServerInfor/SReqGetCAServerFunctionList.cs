using ClientEngine.APIRequest2;
using ClientEngine.Controller;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseServerInfor
{
    /// <summary>
    /// CA서버 기본사용자 CA View & Filter 자료 요구
    /// </summary>
    public class SReqGetCAServerFunctionList : IBaseReqInterface
    {
        public int ascId;
        /// <summary>
        /// 요청하는 내선번호
        /// </summary>
        public string orgCallNumber;

        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CSTA로 CA서버 기본사용자 CA View & Filter 자료 요구 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor clientObj = new CClientEngServerInfor();

            // The caller number goes first, then ascId. Unlike the contact list and department
            // requests in the same folder, no invoke id is registered here.
            bool bResult = clientObj.GetCAServerFunctionList(orgCallNumber, ascId);
            clientObj = null;

            return (bResult);
        }

        #endregion
    }
}
