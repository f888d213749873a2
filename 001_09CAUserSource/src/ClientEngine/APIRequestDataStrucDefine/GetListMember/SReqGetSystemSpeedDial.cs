/*
 * Requests system speed dial entries: MakeCSTACall passes startSerialNo and getNumber to
 * GetSystemSpeedDial and returns its result.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;
using ClientEngine.Controller;


namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetSystemSpeedDial : IBaseReqInterface
    {
        /// <summary>
        /// No ascId or tenant is sent; the tenant request uses a three-argument overload.
        /// </summary>
        public int startSerialNo;
        public int getNumber;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();

            bool bResult;
            bResult = clientAPI.GetSystemSpeedDial(startSerialNo, getNumber);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
