/*
 * Requests system speed dial entries through GetAllTenantSystemSpeedDial, a different engine
 * method from the tenant request, passing startSerialNo, getNumber and tenantNo and returning its
 * result.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;
using ClientEngine.Controller;

namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetSystemSpeedDialWithAllTenant : IBaseReqInterface
    {
        public int startSerialNo;
        public int getNumber;
        public int tenantNo;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();

            bool bResult;
            // Arguments keep the field order: start, count field, then tenant.
            bResult = clientAPI.GetAllTenantSystemSpeedDial(startSerialNo, getNumber, tenantNo);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
