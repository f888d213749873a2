/*
 * Requests the external pager list for one ascId: MakeCSTACall creates a CClientEngGetListMember,
 * calls GetExternalPager with ascId and returns the engine's result unchanged.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetExternalPager : IBaseReqInterface
    {
        /// <summary>
        /// The only input; this request gets no invoke id from CRequestIdController.
        /// </summary>
        public int ascId;
        #region Implementation of IBaseReqInterface

        /// <summary>
        /// External pager list를 요구한다.
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();
            bool bResult;

            bResult = clientAPI.GetExternalPager(ascId);
            
            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
