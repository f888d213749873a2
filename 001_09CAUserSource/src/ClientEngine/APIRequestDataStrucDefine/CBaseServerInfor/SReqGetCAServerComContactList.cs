using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;
using ClientEngine.Controller;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseServerInfor
{
    /// <summary>
    /// CA서버 공통자료 연락처 리스트 요청
    /// </summary>
    public class SReqGetCAServerComContactList : IBaseReqInterface
    {
        public int ascId;
        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CSTA로 CA서버 공통자료 연락처 리스트 요청 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor clientAPI = new CClientEngServerInfor();
            bool bResult = false;

            // An invoke id is registered for GetCAServerComContactList under this ascId first,
            // then sent along with the same ascId. The result is true only when the send succeeds.
            int invokeId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerComContactList, ascId);
            if (clientAPI.GetCAServerComContactList(ascId, invokeId))
            {
                bResult = true;
            }

            clientAPI = null;
            return (bResult);
        }

        #endregion
    }
}
