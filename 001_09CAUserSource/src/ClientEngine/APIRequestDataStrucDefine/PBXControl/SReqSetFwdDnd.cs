/*
 * Sets forward and DND for one number. MakeCSTACall passes orgCallNumber, then the intFwd group
 * and the extFwd group, each as type, dialling number and activate flag, to SetFwdDnd and returns
 * its result.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;


namespace ClientEngine.APIRequestDataStrucDefine.PBXControl
{
    public class SReqSetFwdDnd : IBaseReqInterface
    {
        public string orgCallNumber;
        public CDataStrucMain.IntFwdDNDType intFwdType;
        public string intFwdDiallingNumber;
        public bool intActivateFwd;
        public CDataStrucMain.ExtFwdDNDType extFwdType;
        public string extFwdDiallingNumber;
        public bool extActivateFwd;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngPBXControl clientAPI = new CClientEngPBXControl();

            bool bResult;
            // The two groups share types for number and flag, so crossing intFwd and extFwd values
            // would still compile.
            bResult = clientAPI.SetFwdDnd(orgCallNumber, intFwdType, intFwdDiallingNumber, intActivateFwd,
                                extFwdType, extFwdDiallingNumber, extActivateFwd);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
