/*
 * Sets the time service: MakeCSTACall passes tenantNo and mode to SetTimeService and returns its
 * result; no ascId is sent.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;


namespace ClientEngine.APIRequestDataStrucDefine.PBXControl
{
    public class SReqSetTimeService : IBaseReqInterface
    {
        public int tenantNo;
        public CDataStrucMain.TimeServiceMode mode;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngPBXControl clientAPI = new CClientEngPBXControl();
            bool bResult;

            bResult = clientAPI.SetTimeService(tenantNo, mode);
            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
