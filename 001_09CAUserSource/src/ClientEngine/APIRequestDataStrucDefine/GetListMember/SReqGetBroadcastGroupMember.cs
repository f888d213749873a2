/*
 * Requests the members of one broadcast group: MakeCSTACall passes broadcastGroupNo and ascId to
 * GetBroadcastGroupMember and returns its result.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;


namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetBroadcastGroupMember : IBaseReqInterface
    {
        public int ascId;
        public int broadcastGroupNo;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();

            bool bResult;
            // The group number goes first and ascId second, so keep this order if fields are
            // added.
            bResult = clientAPI.GetBroadcastGroupMember(broadcastGroupNo,ascId);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
