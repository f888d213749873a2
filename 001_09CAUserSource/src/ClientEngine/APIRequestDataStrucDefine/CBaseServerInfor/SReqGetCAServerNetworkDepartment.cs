using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;
using ClientEngine.Controller;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseServerInfor
{
    /// <summary>
    /// CA서버 인터넷 부서 리스트요
    /// </summary>
    public class SReqGetCAServerNetworkDepartment : IBaseReqInterface
    {
        public int ascId;
        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CSTA로 CA서버 인터넷 부서 리스트요 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor clientAPI = new CClientEngServerInfor();
            bool bResult = false;

            // The id is registered under GetCAServerNetworkDepartment with this ascId before
            // sending, because the send takes it. bResult stays false unless the send returns
            // true.
            int invokeId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerNetworkDepartment, ascId);
            if (clientAPI.GetCAServerNetworkDepartment(ascId, invokeId))
            {
                bResult = true;
            }

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
