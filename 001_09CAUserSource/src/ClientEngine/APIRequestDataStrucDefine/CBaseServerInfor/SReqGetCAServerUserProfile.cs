using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;
using ClientEngine.Controller;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseServerInfor
{
    /// <summary>
    /// CA서버로basic user profile파일을 요청
    /// </summary>
    public class SReqGetCAServerUserProfile : IBaseReqInterface
    {
        public string orgCallNumber;
        public CDataStrucServerInfor.extAreaType extAreaType;
        public int ascId;
        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CSTA로 CA서버로basic user profile파일을 요청 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor engServerInfor = new CClientEngServerInfor();

            bool bResult = false;
            // The engine returns an int, not a bool, and only a value above zero counts as
            // success. For example, 1 gives true, while 0 or -1 gives false.
            if (engServerInfor.GetCAServerUserProfile(orgCallNumber, extAreaType, ascId) > 0)
            {
                bResult = true;
            }

            engServerInfor = null;

            return (bResult);
        }

        #endregion
    }
}
