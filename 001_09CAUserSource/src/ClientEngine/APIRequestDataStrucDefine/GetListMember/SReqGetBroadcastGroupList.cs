/*
 * Requests the broadcast group list for one ascId through
 * CClientEngGetListMember.GetBroadcastGroupList; MakeCSTACall takes no other input and returns the
 * engine's result as is.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;


namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetBroadcastGroupList : IBaseReqInterface
    {
        public int ascId;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();

            bool bResult;
            bResult = clientAPI.GetBroadcastGroupList(ascId);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
