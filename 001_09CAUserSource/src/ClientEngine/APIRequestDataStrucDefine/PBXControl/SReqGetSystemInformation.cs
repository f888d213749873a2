/*
 * Requests system information with no input at all: MakeCSTACall calls the parameterless
 * GetSystemInformation and returns its result.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;


namespace ClientEngine.APIRequestDataStrucDefine.PBXControl
{
    public class SReqGetSystemInformation : IBaseReqInterface
    {
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngPBXControl clientAPI = new CClientEngPBXControl();

            bool bResult;
            bResult = clientAPI.GetSystemInformation();

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
