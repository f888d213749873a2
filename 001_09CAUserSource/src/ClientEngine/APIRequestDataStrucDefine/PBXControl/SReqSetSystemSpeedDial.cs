/*
 * Sets one system speed dial entry: MakeCSTACall passes orgCallNumber, serialNumber,
 * registeredDigits, characterType and speedDialName to SetSystemSpeedDial and returns its result.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;


namespace ClientEngine.APIRequestDataStrucDefine.PBXControl
{
    public class SReqSetSystemSpeedDial : IBaseReqInterface
    {
        public string orgCallNumber;
        public int serialNumber;
        public string registeredDigits;
        public CDataStrucMain.CharacterType characterType;
        public string speedDialName;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngPBXControl clientAPI = new CClientEngPBXControl();
            bool bResult;
            // Two string arguments sit between ints and enums here; keep the digits before the
            // name.
            bResult = clientAPI.SetSystemSpeedDial(orgCallNumber, serialNumber, registeredDigits, characterType, speedDialName);
            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
