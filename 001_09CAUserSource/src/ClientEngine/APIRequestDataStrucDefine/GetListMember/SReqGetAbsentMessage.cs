/*
 * Requests the absent message of one device: MakeCSTACall passes devCallNumber and ascId to
 * CClientEngGetListMember.GetAbsentMessage and returns its result.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;


namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetAbsentMessage : IBaseReqInterface
    {
        public int ascId;
        public string devCallNumber;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();

            bool bResult;
            // The engine takes the number first and ascId second, the reverse of the field order.
            bResult = clientAPI.GetAbsentMessage(devCallNumber, ascId);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
