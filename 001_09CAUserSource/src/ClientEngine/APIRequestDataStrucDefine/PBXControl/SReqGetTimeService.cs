/*
 * Requests the time service state: MakeCSTACall passes tenantNo and ascId to GetTimeService and
 * returns its result.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;


namespace ClientEngine.APIRequestDataStrucDefine.PBXControl
{
    public class SReqGetTimeService : IBaseReqInterface
    {
        public int ascId;
        public int tenantNo;

        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngPBXControl clientAPI = new CClientEngPBXControl();

            bool bResult;
            // tenantNo goes first and ascId second, the reverse of the field order.
            bResult = clientAPI.GetTimeService(tenantNo, ascId);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
