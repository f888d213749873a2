/*
 * Starts CA monitoring for one number. MakeCSTACall gets an invoke id under StartCAMonitor for
 * ascId, then passes orgCallNumber, ascId and that id to the engine.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;
using ClientEngine.Controller;

namespace ClientEngine.APIRequestDataStrucDefine.PBXControl
{
    public class SReqStartCAMonitor : IBaseReqInterface
    {
        public string orgCallNumber;
        public int ascId;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngPBXControl clientAPI = new CClientEngPBXControl();

            int invokeId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.StartCAMonitor, ascId);
            // The engine result is returned directly, which has the same outcome as the if-based
            // form used elsewhere.
            bool bResult = clientAPI.StartCAMonitor(orgCallNumber, ascId, invokeId);

            clientAPI = null;

            return (bResult);
        }
        #endregion
    }
}
