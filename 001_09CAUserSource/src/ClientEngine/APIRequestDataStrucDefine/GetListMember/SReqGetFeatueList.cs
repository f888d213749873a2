using ClientEngine.APIRequest2;
using ClientEngine.Controller;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetFeatueList : IBaseReqInterface
    {
        public int ascId;

        #region Implementation of IBaseReqInterface

        /// <summary>
        /// Call the Feature list CSTA request, this does not need to pass any parameters
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();

            // The id is registered under GetFeatureList with this ascId before the send. The
            // engine's boolean is returned directly, without the if block that other requests use.
            int invokeId = Controller.CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetFeatureList, ascId);
            bool bResult = clientAPI.GetFeatureList(ascId, invokeId);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
