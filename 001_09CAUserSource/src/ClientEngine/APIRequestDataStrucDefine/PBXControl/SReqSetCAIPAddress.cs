using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.PBXControl
{
    /// <summary>
    /// Queued Set CA IP Address request. All three fields must be filled before MakeCSTACall runs.
    /// </summary>
    public class SReqSetCAIPAddress : IBaseReqInterface
    {
        public string orgCallNumber;
        public int port;
        public string ipAddress;

        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CSTA로 PBX  Control : CA IP(Port값 포함)  요구 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngPBXControl clientAPI = new CClientEngPBXControl();

            bool bResult;

            // The call takes the address before the port, which is the reverse of the field order
            // above.
            bResult = clientAPI.SetCAIPAddress(orgCallNumber, ipAddress, port);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
