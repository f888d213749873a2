/*
 * Reads COS Manager settings from the PBX in a single synchronous library call and returns the
 * result directly instead of queuing it. A request id is registered around the call and removed
 * once it returns. The call is then logged with the password masked.
 */
using ClientEngine.Controller;

namespace ClientEngine.APIRequest2
{
    class CClientEngPCMCAPI
    {
        /// <summary>
        /// Get COS Manager setting data and return it
        /// </summary>
        /// <param name="PBXIP">Server IP Address</param>
        /// <param name="iPCMCPort">Server PCMC port</param>
        /// <param name="pcmcPassword">Admin password used for authentication</param>
        /// <param name="iCosNumber">number of COS apply to find the setting (1~15 COS group)</param>
        /// <param name="pbxType">PBX type</param>
        /// <returns></returns>
        public ClientEngine.DataStructure.CDataStrucMain.PCMCIF_COSMANAGER_RESULT
            GetCOSManagerSetting(string PBXIP, int iPCMCPort, string pcmcPassword, int iCosNumber, ClientEngine.DataStructure.CDataStrucMain.PBXType pbxType)
        {
            // The id comes from registering GetCOSManagerSetting in CRequestIdController and is
            // passed to the library call.
            int iRequestId = CRequestIdController.RegisterFunctionID(ClientEngine.DataStructure.CDataStrucMain.APIFunctonList.GetCOSManagerSetting);
            // The PBX type enum is cast to int for the library; the other arguments pass through
            // as given.
            ClientEngine.DataStructure.CDataStrucMain.PCMCIF_COSMANAGER_RESULT ret =  KXCstaAPI.KXCstaAPILibrary.GetCOSManagerSetting(
                                                                                                                    PBXIP,
                                                                                                                    iPCMCPort,
                                                                                                                    pcmcPassword,
                                                                                                                    iCosNumber,
                                                                                                                    (int)pbxType,
                                                                                                                    iRequestId);
            // The id is removed as soon as the call returns, before logging, so it is registered
            // only for the length of the call.
            CRequestIdController.RemoveFunctionID(iRequestId);
            // The password argument is replaced by a fixed mask, so it is never written to the
            // log.
            CClientEngineLogFileController.APIRequestLog("GetCOSManagerSetting", iRequestId.ToString(), ret.ToString(), PBXIP, iPCMCPort.ToString(), "********", iCosNumber.ToString(), pbxType.ToString());
            return ret;
        }
    }
}
