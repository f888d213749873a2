/*
 * Requests the external sensor list for one ascId. MakeCSTACall gets an invoke id, passes ascId
 * and that id to GetExternalSensorList, and returns true only when that call does.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;
using ClientEngine.Controller;


namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetExternalSensorList : IBaseReqInterface
    {
        public int ascId;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();
            bool bResult = false;

            // The invoke id is obtained under GetExternalSensorList before the send, whether or
            // not the send then succeeds.
            int invokeId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetExternalSensorList, ascId);
            if(clientAPI.GetExternalSensorList(ascId, invokeId))
            {
                bResult = true;
            }

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
