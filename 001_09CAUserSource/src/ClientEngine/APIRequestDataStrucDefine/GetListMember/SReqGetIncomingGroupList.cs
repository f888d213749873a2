/*
 * Requests the incoming group list for one ascId: MakeCSTACall calls GetIncomingGroupList with
 * ascId and returns the engine's result unchanged.
 */
using ClientEngine.APIRequest2;
using ClientEngine.Controller;
using ClientEngine.DataStructure;


namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetIncomingGroupList : IBaseReqInterface
    {
        public int ascId;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();

            bool bResult;
            bResult = clientAPI.GetIncomingGroupList(ascId);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
