/*
 * Requests the message-waiting state for one number: MakeCSTACall passes orgCallNumber and ascId
 * to GetMessageWaiting and returns its result.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;


namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetMessageWaiting : IBaseReqInterface
    {
        public int ascId;
        public string orgCallNumber;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();

            bool bResult;
            // The number comes first and ascId second, the reverse of the field order.
            bResult = clientAPI.GetMessageWaiting(orgCallNumber, ascId);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
