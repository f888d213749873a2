/*
 * Requests the forward and DND state of one device: MakeCSTACall passes devCallNumber and ascId to
 * GetFwdDnd and returns its result.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;


namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetFwdDnd : IBaseReqInterface
    {
        public int ascId;
        public string devCallNumber;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();

            bool bResult;
            // The number goes first and ascId second, the reverse of the field order.
            bResult = clientAPI.GetFwdDnd(devCallNumber, ascId);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
