using ClientEngine.APIRequest2;
using ClientEngine.Controller;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetTrunkGroupList : IBaseReqInterface
    {
        public int ascId;

        #region Implementation of IBaseReqInterface

        /// <summary>
        /// Call the Trunk Group list request, this does not need to pass any parameters
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();

            bool bResult;
            // Only ascId is passed and no invoke id is registered, so the engine call alone
            // decides whether the result is true or false.
            bResult = clientAPI.GetTrunkGroupList(ascId);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
