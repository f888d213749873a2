using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;
using ClientEngine.Controller;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseServerInfor
{
    /// <summary>
    /// System Data Info Wake Up 요청
    /// </summary>
    public class SReqGetSystemDataInfoWakeUp : IBaseReqInterface
    {
        public int ascId;
        public string devCallNumber;

        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CSTA로 System Data Info Wake Up 요청 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor clientAPI = new CClientEngServerInfor();
           
            // The device number comes first, then ascId. This matches the order used by the absent
            // message and forward/DND queries, which also take a device number.
            bool bResult = clientAPI.GetSystemDataInfoWakeUp(devCallNumber, ascId);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
