/*
 * Requests the CA login state of one number. MakeCSTACall first gets an invoke id from
 * CRequestIdController under GetCALoginState for ascId, then passes orgCallNumber, ascId and that
 * id to the engine, and returns true only when that call does.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;
using ClientEngine.Controller;

namespace ClientEngine.APIRequestDataStrucDefine.PBXControl
{
    public class SReqGetCALoginState : IBaseReqInterface
    {
        public string orgCallNumber;
        public int ascId;
        #region Implementation of IBaseReqInterface
        /// <summary>
        /// CA 로그인 상태 요
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngPBXControl clientAPI = new CClientEngPBXControl();
            bool bResult = false;

            // The id is obtained before the send, so it has already been taken even when the send
            // returns false.
            int invokeId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCALoginState, ascId);
            if(clientAPI.GetCALoginState(orgCallNumber, ascId, invokeId))
            {
                bResult = true;
            }

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
