/*
 * Requests the park device list for one ascId through GetParkDevice and returns the engine's
 * result.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetParkDevice : IBaseReqInterface
    {
        public int ascId;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();
            // The false start value is overwritten at once by the engine result.
            bool bResult = false;
            bResult = clientAPI.GetParkDevice(ascId);
            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
