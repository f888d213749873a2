/*
 * Requests the members of one incoming group: MakeCSTACall passes incomingGroupDevNo and ascId to
 * GetIncomingGroupMember and returns its result.
 */
using ClientEngine.APIRequest2;
using ClientEngine.Controller;
using ClientEngine.DataStructure;


namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetIncomingGroupMember : IBaseReqInterface
    {
        public int ascId;
        public int incomingGroupDevNo;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();

            bool bResult;
            // The group number goes first and ascId second.
            bResult = clientAPI.GetIncomingGroupMember(incomingGroupDevNo,ascId);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
