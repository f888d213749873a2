using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseServerInfor
{
    /// <summary>
    /// CA서버로 basic user profile파일을 설정할 것을 요
    /// </summary>
    public class SReqSetCAServerUserProfile : IBaseReqInterface
    {
        public string orgCallNumber;
        public CDataStrucServerInfor.GetCAServerUserProfile userProfile;

        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CSTA로 CA서버로 basic user profile파일을 설정할 것을 요 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor engServerInfor = new CClientEngServerInfor();

            // The profile object is handed over as it stands. None of its fields are checked or
            // filled here, so it must already hold the values to send.
            bool bResult = engServerInfor.SetCAServerUserProfile(orgCallNumber, userProfile);

            engServerInfor = null;

            return (bResult);
        }

        #endregion
    }
}
