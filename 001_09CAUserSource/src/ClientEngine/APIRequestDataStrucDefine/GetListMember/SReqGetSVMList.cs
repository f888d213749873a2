/*
 * Requests the SVM list for one ascId. MakeCSTACall gets an invoke id under GetSVMList, passes
 * ascId and that id to the engine, and returns true only when that call does.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;
using ClientEngine.Controller;


namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetSVMList : IBaseReqInterface
    {
        public int ascId;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();
            bool bResult = false;

            // The id is obtained before the send, even if the send then fails.
            int invokeId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetSVMList, ascId);
            if(clientAPI.GetSVMList(ascId, invokeId))
            {
                bResult = true;
            }

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
