using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;
using ClientEngine.Controller;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseServerInfor
{
    /// <summary>
    /// CA서버 음성사서함 설정 요청
    /// </summary>
    public class SReqGetCAServerVMInfo : IBaseReqInterface
    {
        public int ascId;
        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CSTA로 CA서버 음성사서함 설정 요청 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor clientAPI = new CClientEngServerInfor();

            // The id is registered under GetCAServerVMInfo for this ascId before the send. The
            // same ascId and id are then passed together to the engine.
            int invokeId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerVMInfo, ascId);
            bool bResult = clientAPI.GetCAServerVMInfo(ascId, invokeId);

            clientAPI = null;
            return (bResult);
        }

        #endregion
    }
}
