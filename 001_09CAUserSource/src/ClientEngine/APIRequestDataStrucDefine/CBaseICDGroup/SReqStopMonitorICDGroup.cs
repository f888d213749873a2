/*
 * Asks the engine to stop monitoring one ICD group: MakeCSTACall creates a CClientEngICDGroup,
 * passes icdGroupDialNumber to StopMonitorICDGroup and returns that call's result unchanged.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseICDGroup
{
    public class SReqStopMonitorICDGroup : IBaseReqInterface
    {
        public string icdGroupDialNumber;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngICDGroup clientAPI = new CClientEngICDGroup();

            bool bResult;
            bResult = clientAPI.StopMonitorICDGroup(icdGroupDialNumber);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
