using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetPagingGroup : IBaseReqInterface
    {
        public int ascId;
        #region Implementation of IBaseReqInterface

        /// <summary>
        /// Call the Paging Group list request
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();
            bool bResult;
            // Only ascId is needed to ask for the paging group list. The engine's boolean is
            // returned as the operation result.
            bResult = clientAPI.GetPagingGroup(ascId);
            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
