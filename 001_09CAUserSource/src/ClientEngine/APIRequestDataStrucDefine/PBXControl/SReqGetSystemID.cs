/*
 * Requests the system ID for one ascId through CClientEngPBXControl.GetSystemID and returns the
 * engine's result unchanged.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;


namespace ClientEngine.APIRequestDataStrucDefine.PBXControl
{
    public class SReqGetSystemID : IBaseReqInterface
    {
        public int ascId;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngPBXControl clientAPI = new CClientEngPBXControl();

            bool bResult;
            bResult = clientAPI.GetSystemID(ascId);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
