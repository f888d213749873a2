/*
 * Asks the engine to change a login password: MakeCSTACall passes orgCallNumber, oldPassword and
 * newPassword to ChangeLoginPassword and returns its result.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;


namespace ClientEngine.APIRequestDataStrucDefine.PBXControl
{
    public class SReqChangeLoginPassword : IBaseReqInterface
    {
        public string orgCallNumber;
        public string oldPassword;
        public string newPassword;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngPBXControl clientAPI = new CClientEngPBXControl();

            bool bResult;
            // Both passwords are strings, so swapping them would still compile.
            bResult = clientAPI.ChangeLoginPassword(orgCallNumber, oldPassword, newPassword);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
