/*
 * Each public method sends one PBX request through KXCstaAPILibrary and reports only whether the
 * library accepted it, not the PBX's answer. Most methods register a fresh request ID with
 * CRequestIdController first, pass that ID into the library call, and write one APIRequestLog line
 * with the ID and error code. On any non-OK code they remove the ID again, so the failed request
 * leaves no registered ID behind. GetCALoginState, StartCAMonitor and GetCAServerLicenseInfo take
 * an ID the caller has already registered, while CAAbort, SetExtraTimeOut and
 * CancelSetConfGroupFunctionList use no ID. The only shared state touched is the IsPBXMode flag on
 * the CClientEngineDataBuffer singleton and the PBX monitor list in the
 * PBXExtensionNumberCollector singleton.
 */
using System;
using System.Collections.Generic;
using KXCstaAPI;
using ClientEngine.Controller;
using ClientEngine.DataStructure;
namespace ClientEngine.APIRequest2
{
    /// <summary>
    /// The class has no fields, so it can be created anywhere and any instance behaves the same;
    /// all state lives in the static controllers and singletons it calls.
    /// </summary>
    class CClientEngPBXControl
    {
        public bool LogIn(string orgCallNumber, string password, ClientEngine.DataStructure.CDataStrucMain.AppTitle appTitle,
                          string ipAddress, int port, int ascId)
        {
            // The ID is tied to the CALogin function kind and to this ascId, and the same ID goes
            // into the library call. A true return therefore means only that the request was
            // queued under this ID.
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.CALogin, ascId);
            ErrorCode errCode = KXCstaAPILibrary.CALogin(orgCallNumber, password, appTitle, ipAddress, port, intFuncID);
            // Both password positions in the log are written as "****", so the real password never
            // reaches the request log. The other arguments are logged as given.
            CClientEngineLogFileController.APIRequestLog("LogIn", intFuncID.ToString(), errCode.ToString() , orgCallNumber, "****", appTitle.ToString(), ipAddress, port.ToString()); 
            // PBX mode is set before the error code is checked, so the flag is true after every
            // call, including one whose login request was rejected.
            CClientEngineDataBuffer.GetInstance.IsPBXMode = true;
            


            // The same shape repeats in nearly every method below: a true result keeps the ID
            // registered, and a false result removes it before returning.
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                // Removing the ID here means the caller must not wait for a response to this ID,
                // because it is no longer registered.
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// The caller supplies funcID and must register it before calling. If the library rejects
        /// the request, this method still removes that ID, so after a false return the caller no
        /// longer owns it.
        /// </summary>
        public bool GetCALoginState(string orgCallNumber, int ascId, int funcID)
        {
            // The library takes the ID before ascId here, which is the reverse of the order in
            // this method's parameters.
            ErrorCode errCode = KXCstaAPILibrary.GetCALoginState(orgCallNumber, funcID, ascId);
            CClientEngineLogFileController.APIRequestLog("GetCALoginState", funcID.ToString(), errCode.ToString(), orgCallNumber);
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(funcID);
                return false;
            }
        }

        /// <summary>
        /// Follows the register, call, log and clean-up pattern, with the ID keyed by the
        /// GetSystemID kind and ascId.
        /// </summary>
        public bool GetSystemID(int ascId)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetSystemID, ascId);
            ErrorCode errCode = KXCstaAPILibrary.GetSystemID(intFuncID, ascId);
            CClientEngineLogFileController.APIRequestLog("GetSystemID", intFuncID.ToString(), errCode.ToString());
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// The ID is registered without an ascId because the library call takes only the ID.
        /// </summary>
        public bool GetSystemInformation()
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetSystemInformation);
            ErrorCode errCode = KXCstaAPILibrary.GetSystemInformation(intFuncID);
            CClientEngineLogFileController.APIRequestLog("GetSystemInformation", intFuncID.ToString(), errCode.ToString());
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// tenantNo goes only to the library call and the log. The registered ID is keyed by
        /// function kind and ascId alone.
        /// </summary>
        public bool GetTimeService(int tenantNo, int ascId)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetTimeService, ascId);
            ErrorCode errCode = KXCstaAPILibrary.GetTimeService(tenantNo, intFuncID, ascId);
            CClientEngineLogFileController.APIRequestLog("GetTimeService", intFuncID.ToString(), errCode.ToString(), tenantNo.ToString());
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// Like GetCALoginState, this relies on a funcID the caller registered and removes that ID
        /// on failure.
        /// </summary>
        public bool StartCAMonitor(string orgCallNumber, int ascId, int funcID)
        {
            ErrorCode errCode = KXCstaAPILibrary.StartCAMonitor(orgCallNumber, funcID, ascId);
            CClientEngineLogFileController.APIRequestLog("StartCAMonitor", funcID.ToString(), errCode.ToString(), orgCallNumber);
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(funcID);
                return false;
            }
        }

        /// <summary>
        /// Registers without an ascId and passes only the call number and ID to the library.
        /// </summary>
        public bool StartMonitor(string orgCallNumber)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.StartMonitor);
            ErrorCode errCode = KXCstaAPILibrary.StartMonitor(orgCallNumber,intFuncID);
            CClientEngineLogFileController.APIRequestLog("StartMonitor", intFuncID.ToString(), errCode.ToString(), orgCallNumber);
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// Stopping takes no call number, so the log line records just the ID and the error code.
        /// </summary>
        public bool StopMonitor()
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.StopMonitor);
             ErrorCode errCode = KXCstaAPILibrary.StopMonitor(intFuncID);
             CClientEngineLogFileController.APIRequestLog("StopMonitor", intFuncID.ToString(), errCode.ToString());
             if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// On success the PBX monitor list for this ascId is cleared at once, without waiting for
        /// the logout reply. On failure the list is left as it was.
        /// </summary>
        public bool CALogout(int ascId)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.CALogout, ascId);
            ErrorCode errCode = KXCstaAPILibrary.CALogout(intFuncID, ascId);
            CClientEngineLogFileController.APIRequestLog("CALogout", intFuncID.ToString(), ascId ,errCode.ToString());
            if (errCode == ErrorCode.OK)
            {
                // This runs only when the library accepts the logout request. A rejected logout
                // keeps the monitor entries.
                PBXExtensionNumberCollector.GetInstance.ClearPBXMonitorList(ascId);
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// This is the only request here that registers no ID, so the failure path has nothing to
        /// remove and simply returns false.
        /// </summary>
        public bool CAAbort(int ascId)
        {
            ErrorCode errCode = KXCstaAPILibrary.CAAbort(ascId);
            // This log call passes ascId as the second argument where the other methods pass an ID
            // string.
            CClientEngineLogFileController.APIRequestLog("CAAbort", ascId, errCode.ToString()); 
            if (errCode == ErrorCode.OK)
            {
                // As in CALogout, the monitor list for this ascId is cleared only on an OK result.
                PBXExtensionNumberCollector.GetInstance.ClearPBXMonitorList(ascId);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The library takes the ID as its last argument, after the call number, address and port.
        /// </summary>
        public bool SetCAIPAddress(string orgCallNumber, string ipAddress, int port)
        {
         
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetCAIPAddress);
            ErrorCode errCode = KXCstaAPILibrary.SetCAIPAddress(orgCallNumber ,ipAddress, port, intFuncID);
            CClientEngineLogFileController.APIRequestLog("SetCAIPAddress", intFuncID.ToString(), errCode.ToString(), orgCallNumber, ipAddress, port.ToString()); 
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// Sends the ICD group dial number with a new ID. The report itself, if one comes back, is
        /// not returned here.
        /// </summary>
        public bool GetSupervisorReport(string icdGroupDialNumber)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetSupervisorReport);
            ErrorCode errCode = KXCstaAPILibrary.GetSupervisorReport(icdGroupDialNumber, intFuncID);
            CClientEngineLogFileController.APIRequestLog("GetSupervisorReport", intFuncID.ToString(), errCode.ToString(), icdGroupDialNumber);
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// The call breaks across two lines, but it is a normal registration of the
        /// ChangeLoginPassword kind.
        /// </summary>
        public bool ChangeLoginPassword(string orgCallNumber, string oldPassword, string newPassword)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID
                (CDataStrucMain.APIFunctonList.ChangeLoginPassword);
            ErrorCode errCode = KXCstaAPILibrary.ChangeLoginPassword(orgCallNumber, oldPassword, newPassword, intFuncID);
            // Both the old and the new password are masked as "****" in the log, and only the call
            // number is logged in clear.
            CClientEngineLogFileController.APIRequestLog("ChangeLoginPassword", intFuncID.ToString(), errCode.ToString(), orgCallNumber, "****", "****");
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }
        /// <summary>
        /// Unlike most methods this returns the registered ID on success and -1 on failure, so the
        /// caller can match the later response to this request.
        /// </summary>
        public int SetAbsentMessage(string orgCallNumber, CDataStrucMain.CharacterType characterType,
                                     CDataStrucMain.RequestType requestType,string absentMeesage,int umPresenceNo)
        {

         
            // The message text, the call number and the request type are stored with the ID at
            // registration. characterType and umPresenceNo go only to the library call.
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetAbsentMessage,absentMeesage ,orgCallNumber,requestType);
            ErrorCode errCode = KXCstaAPILibrary.SetAbsentMessage(orgCallNumber, characterType, absentMeesage, intFuncID,umPresenceNo);
            CClientEngineLogFileController.APIRequestLog("SetAbsentMessage", intFuncID.ToString(), errCode.ToString(), orgCallNumber, characterType.ToString(), absentMeesage, umPresenceNo.ToString()); 
            if (errCode == ErrorCode.OK)
            {
                // The ID returned here stays registered. After a failure it is removed and -1 is
                // returned instead.
                return intFuncID;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                // -1 is the failure marker, and callers tell it apart from a valid ID by its sign.
                return -1;
            }
        }

        /// <summary>
        /// This convenience overload always uses RequestType.Normal and turns the numeric result of
        /// the overload below into a bool.
        /// </summary>
        public bool SetFwdDnd(string orgCallNumber, 
                                        CDataStrucMain.IntFwdDNDType intFwdType,
                                        string intFwdDiallingNumber,
                                        bool intActivateFwd, 
                                        CDataStrucMain.ExtFwdDNDType extFwdType,
                                        string extFwdDiallingNumber,
                                        bool extActivateFwd)
        {
            // Any result at or below zero counts as failure. For example the failure path returns
            // -1, which gives false, while a returned ID such as 7 gives true.
            if(SetFwdDnd(orgCallNumber,CDataStrucMain.RequestType.Normal,intFwdType,
                                        intFwdDiallingNumber ,intActivateFwd,extFwdType,
                                        extFwdDiallingNumber,extActivateFwd) <=0)
            {
                return false;
            }
            return true;

        
        }

        /// <summary>
        /// Registers the ID with the request type, sends both internal and external forward/DND
        /// settings in one call, and returns the ID or -1.
        /// </summary>
        public int SetFwdDnd(string orgCallNumber,
                                     CDataStrucMain.RequestType requestType,
                                        CDataStrucMain.IntFwdDNDType intFwdType, 
                                        string intFwdDiallingNumber, 
                                        bool intActivateFwd,
                                        CDataStrucMain.ExtFwdDNDType extFwdType,
                                        string extFwdDiallingNumber, 
                                        bool extActivateFwd)
        { 
            // Only the request type is stored with the ID here. The forward types and dialling
            // numbers are not stored and reach only the library and the log.
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetFwdDnd, requestType);
            ErrorCode errCode = KXCstaAPILibrary.SetFwdDnd(orgCallNumber, intFwdType, intFwdDiallingNumber, intActivateFwd, extFwdType, extFwdDiallingNumber, extActivateFwd, intFuncID);
            CClientEngineLogFileController.APIRequestLog("SetFwdDnd", intFuncID.ToString() , errCode.ToString(), orgCallNumber, intFwdType.ToString(), intFwdDiallingNumber, intActivateFwd.ToString(), extFwdType.ToString(), extFwdDiallingNumber, extActivateFwd.ToString());
            if (errCode == ErrorCode.OK)
            {
                // The caller gets the still-registered ID back, as in SetAbsentMessage.
                return intFuncID;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return -1;
            }
        }


        /// <summary>
        /// All five values are passed to the library unchanged and all of them are logged, with
        /// serialNumber and characterType converted to strings.
        /// </summary>
        public bool SetSystemSpeedDial(string orgCallNumber, int serialNumber, string registeredDigits, 
                                            CDataStrucMain.CharacterType characterType, string speedDialName)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetSystemSpeedDial);
            ErrorCode errCode = KXCstaAPILibrary.SetSystemSpeedDial(orgCallNumber, serialNumber ,registeredDigits , characterType , speedDialName ,  intFuncID);
            CClientEngineLogFileController.APIRequestLog("SetSystemSpeedDial", intFuncID.ToString(), errCode.ToString(), orgCallNumber, serialNumber.ToString(), registeredDigits, characterType.ToString(), speedDialName); 
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// The mode enum goes to the library as is and to the log through ToString.
        /// </summary>
        public bool SetTimeService(int tenantNo, CDataStrucMain.TimeServiceMode mode)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetTimeService);
            ErrorCode errCode = KXCstaAPILibrary.SetTimeService(tenantNo, mode , intFuncID);
            CClientEngineLogFileController.APIRequestLog("SetTimeService", intFuncID.ToString(), errCode.ToString(), tenantNo.ToString(), mode.ToString());
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// The target call number is sent, but the ID is keyed only by function kind and ascId.
        /// </summary>
        public bool GetCAIPAddress(string targetCallNo, int ascId)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAIPAddress, ascId);
            ErrorCode errCode = KXCstaAPILibrary.GetCAIPAddress(targetCallNo, intFuncID, ascId);
            CClientEngineLogFileController.APIRequestLog("GetCAIPAddress", intFuncID.ToString(), errCode.ToString(), targetCallNo); 
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// The method name says system speed dial, but the ID, the library call and the log entry
        /// all use the all-tenant speed dial revision kind.
        /// </summary>
        public bool GetSystemSpeedDialRevision(int ascId)
        {
            // Responses to this request therefore arrive under the GetAllTenantSpeedDialRevision
            // kind, not under a kind named after this method.
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetAllTenantSpeedDialRevision, ascId);
            ErrorCode errCode = KXCstaAPILibrary.GetAllTenantSpeedDialRevision(intFuncID, ascId);
            CClientEngineLogFileController.APIRequestLog("GetAllTenantSpeedDialRevision", intFuncID.ToString(), errCode.ToString());
            if (errCode == ErrorCode.OK)
            {
                
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// This forwards the flag to the library and nothing else: no ID is registered, nothing is
        /// logged, and no result is returned.
        /// </summary>
        public void SetExtraTimeOut(bool bIsExtraTimeOut)
        {
            KXCstaAPILibrary.SetExtraTimeOut(bIsExtraTimeOut);
        }

        /// <summary>
        /// The ID is keyed by ascId, and both the extension number and ascId go to the library and
        /// the log.
        /// </summary>
        public bool GetSystemDataInfoCOS(string extNumber, int ascId)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetSystemDataInfoCOS, ascId);
            ErrorCode errCode = KXCstaAPILibrary.GetSystemDataInfoCOS(extNumber, intFuncID, ascId);
            CClientEngineLogFileController.APIRequestLog("GetSsystemDataCOS", intFuncID.ToString(), errCode.ToString(), extNumber, ascId.ToString());
            if (errCode == ErrorCode.OK)
            {

                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// The library call takes the ID first and the device number second, the reverse of the
        /// call-number-first order used elsewhere.
        /// </summary>
        public bool StartConfGroupMonitor(string deviceNumber)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.StartConfGroupMonitor);
            ErrorCode errCode = KXCstaAPILibrary.StartConfGroupMonitorReq(intFuncID, deviceNumber);
            CClientEngineLogFileController.APIRequestLog("StartConfGroupMonitorReq", intFuncID.ToString(), errCode.ToString(), deviceNumber);
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// Mirrors StartConfGroupMonitor with the stop kind and library call.
        /// </summary>
        public bool StopConfGroupMonitor(string deviceNumber)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.StopConfGroupMonitor);
            ErrorCode errCode = KXCstaAPILibrary.StopConfGroupMonitorReq(intFuncID, deviceNumber);
            CClientEngineLogFileController.APIRequestLog("StopConfGroupMonitorReq", intFuncID.ToString(), errCode.ToString(), deviceNumber);
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// An empty string is passed as the only extra log field, since the request has no
        /// arguments besides the ID.
        /// </summary>
        public bool GetConfGroupCallMode()
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetConfGroupCallMode);
            ErrorCode errCode = KXCstaAPILibrary.GetConfGroupCallModeReq(intFuncID);
            CClientEngineLogFileController.APIRequestLog("GetConfGroupCallModeReq", intFuncID.ToString(), errCode.ToString() , "");
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// The group number goes to the library and the log but is not stored with the ID.
        /// </summary>
        public bool GetConfGroupList(int GroupNo)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetConfGroupList);
            ErrorCode errCode = KXCstaAPILibrary.GetConfGroupReq(intFuncID, GroupNo);
            CClientEngineLogFileController.APIRequestLog("GetConfGroupReq", intFuncID.ToString(), errCode.ToString(), GroupNo.ToString());
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// Same shape as GetConfGroupList, with the member-list kind and library call.
        /// </summary>
        public bool GetConfGroupMemberList(int GroupNo)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetConfGroupMemberList);
            ErrorCode errCode = KXCstaAPILibrary.GetConfGroupMembersReq(intFuncID, GroupNo);
            CClientEngineLogFileController.APIRequestLog("GetConfGroupMembersReq", intFuncID.ToString(), errCode.ToString(), GroupNo.ToString());
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// Copies each engine-side group function into the library's own ConfGroupFunction type,
        /// then sends the whole list in a single request.
        /// </summary>
        public bool SetConfGroupFunctionList(string lockDeviceNumber, List<CDataStrucMain.ConfGroupFunction> lstConfGroupFuncList)
        {
            // The ID is registered before the list is converted, so the conversion loop runs while
            // the ID is already registered.
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetConfGroupFunctionList);
            // The new list is filled in the input order, so the library receives the entries in
            // the order the caller gave them.
            List<KXCstaAPI.ConfGroupFunction> lstDataConfGroupFunction = new List<ConfGroupFunction>();
            foreach (CDataStrucMain.ConfGroupFunction confGroupFunc in lstConfGroupFuncList)
            {
                // GroupType, GroupNo, GroupName, LocationNo and DialingNumber are copied one to
                // one, and no value is checked or changed.
                KXCstaAPI.ConfGroupFunction data = new ConfGroupFunction();
                data.GroupType = confGroupFunc.GroupType;
                data.GroupNo = confGroupFunc.GroupNo;
                data.GroupName = confGroupFunc.GroupName;
                data.LocationNo = confGroupFunc.LocationNo;
                data.DialingNumber = confGroupFunc.DialingNumber;

                lstDataConfGroupFunction.Add(data);

                // Name-type entries log their group name, and every other type logs its location
                // and dialing number instead. An empty input list logs nothing and sends an empty
                // list.
                if (confGroupFunc.GroupType == CDataStrucMain.CONFGROUPTYPE.GROUPNAME)
                {
                    LoggerIF.CEngineLog.writeInfo("[APIRequest][SetConfGroupFunctionList] GroupNo: " + confGroupFunc.GroupNo + ", GroupName: " + confGroupFunc.GroupName);
                }
                else
                {
                    LoggerIF.CEngineLog.writeInfo("[APIRequest][SetConfGroupFunctionList] GroupNo: " + confGroupFunc.GroupNo + ", LocationNo: " + confGroupFunc.LocationNo + ", DialingNumber: " + confGroupFunc.DialingNumber);
                }
            }
            // Only the lock device number is added to the APIRequestLog line, since the individual
            // entries were already logged in the loop.
            ErrorCode errCode = KXCstaAPILibrary.SetConfGroupFunctionList(intFuncID, lockDeviceNumber, lstDataConfGroupFunction);
            CClientEngineLogFileController.APIRequestLog("SetConfGroupFunctionList", intFuncID.ToString(), errCode.ToString(), lockDeviceNumber);
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// The server number goes to the library and is logged as a string. The ID carries no
        /// ascId.
        /// </summary>
        public bool GetSystemDataInfoCOSSetting(int server)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetSystemDataInfoCOSSetting);
            ErrorCode errCode = KXCstaAPILibrary.GetSystemDataInfoCOSSetting(intFuncID, server);
            CClientEngineLogFileController.APIRequestLog("GetSystemDataInfoCOSSetting", intFuncID.ToString(), errCode.ToString(), server.ToString());
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// Same pattern as GetSystemDataInfoCOSSetting, with the centralized VM kind.
        /// </summary>
        public bool GetSystemDataInfoCentralizedVM(int server)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetSystemDataInfoCentralizedVM);
            ErrorCode errCode = KXCstaAPILibrary.GetSystemDataInfoCentralizedVM(intFuncID, server);
            CClientEngineLogFileController.APIRequestLog("GetSystemDataInfoCentralizedVM", intFuncID.ToString(), errCode.ToString(), server.ToString());
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// The library method's name uses upper-case PBX, and the log uses this method's own
        /// spelling.
        /// </summary>
        public bool GetSystemDataInfoPbxNumber(int server)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetSystemDataInfoPbxNumber);
            ErrorCode errCode = KXCstaAPILibrary.GetSystemDataInfoPBXNumber(intFuncID, server);
            CClientEngineLogFileController.APIRequestLog("GetSystemDataInfoPbxNumber", intFuncID.ToString(), errCode.ToString(), server.ToString());
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// The caller registers funcID beforehand. On failure this method removes it, just as
        /// GetCALoginState does.
        /// </summary>
        public bool GetCAServerLicenseInfo(int server, int funcID)
        {
            ErrorCode errCode = KXCstaAPILibrary.GetCAServerLicenseInfo(funcID, server);
            CClientEngineLogFileController.APIRequestLog("GetCAServerLicenseInfo", funcID.ToString(), errCode.ToString(), server.ToString());
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(funcID);
                return false;
            }
        }

        /// <summary>
        /// The flow status enum is passed to the library as its integer value, and the log records
        /// its name.
        /// </summary>
        public bool SetConfGroupFlowStatus(int GroupNo, string CallID, CDataStrucMain.ConfFlowStatus flowStatus)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetConfGroupFlowStatus);
            // For example, a flowStatus whose underlying value is 2 reaches the library as the
            // plain int 2.
            ErrorCode errCode = KXCstaAPILibrary.SetConfGroupFlowStatus(intFuncID, GroupNo, CallID, (int)flowStatus);
            CClientEngineLogFileController.APIRequestLog("SetConfGroupFlowStatus", intFuncID.ToString(), errCode.ToString(), GroupNo.ToString(), CallID, flowStatus.ToString());
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// The log entry uses this method's name rather than the library call's
        /// GetConfGroupAttendeesReq name.
        /// </summary>
        public bool GetConfGroupAttendeeList(int GroupNo)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetConfGroupAttendeeList);
            ErrorCode errCode = KXCstaAPILibrary.GetConfGroupAttendeesReq(intFuncID, GroupNo);
            CClientEngineLogFileController.APIRequestLog("GetConfGroupAttendeeList", intFuncID.ToString(), errCode.ToString(), GroupNo.ToString());
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }
        /// <summary>
        /// No ID is registered or used, and no error code is read from the library call.
        /// </summary>
        public void CancelSetConfGroupFunctionList()
        {
            KXCstaAPILibrary.CancelSetConfGroupFunctionList();
            // The log always records ID "0" and OK, whatever the cancel call did.
            CClientEngineLogFileController.APIRequestLog("CancelSetConfGroupFunctionList","0", ErrorCode.OK.ToString());
        }
        /// <summary>
        /// The extension number and ascID are both stored with the ID at registration, and both
        /// appear in the log's message text.
        /// </summary>
        public bool GetSystemDataInfoSxdpMaster(string strExtensionNo, int ascID)
        {
            int intFuncID =
                CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetSystemDataInfoSxdpMaster, strExtensionNo, ascID);

            ErrorCode errCode = KXCstaAPILibrary.GetSystemDataInfoSxdpMaster(strExtensionNo, intFuncID, ascID);
            // The extension and ascId go into the first log argument, so the ID and error code
            // follow it with no extra fields.
            CClientEngineLogFileController.APIRequestLog($"GetSystemDataInfoSxdpMaster ExtensionNo: {strExtensionNo}, AscId:{ascID.ToString()}", intFuncID.ToString(), errCode.ToString());

            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
               CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }

        }
        /// <summary>
        /// string.Empty fills the extension slot at registration, because this request covers every
        /// master extension rather than one.
        /// </summary>
        public bool GetAllSxdpMasterExtension( int ascID)
        {
            int intFuncID =
                CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetAllSxdpMasterExtension, string.Empty, ascID);

            // Only the ID and ascID are sent, and there is no extension argument.
            ErrorCode errCode = KXCstaAPILibrary.GetAllSxdpMaster( intFuncID, ascID);
            CClientEngineLogFileController.APIRequestLog($"GetAllSxdpMasterExtension, AscId:{ascID.ToString()}", intFuncID.ToString(), errCode.ToString());

            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// ascID is passed to the library and logged, but the ID is registered with the function
        /// kind alone.
        /// </summary>
        public bool GetDeviceLocation(string strExtensionNo, int ascID)
        {
            int intFuncID= CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetDeviceLocation);

            ErrorCode errCode = KXCstaAPILibrary.GetDeviceLocation(strExtensionNo,intFuncID,ascID);
            CClientEngineLogFileController.APIRequestLog($"GetDeviceLocation ExtensionNo: {strExtensionNo}, AscId:{ascID.ToString()}", intFuncID.ToString(), errCode.ToString());

            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }

        /// <summary>
        /// This sends the same library login-state request as GetCALoginState, but registers its
        /// own ID under a separate function kind instead of taking one from the caller.
        /// </summary>
        public bool GetCALoginStateForBasicModeChat(string orgCallNumber, int ascId)
        {
            int intFuncID = CRequestIdController.RegisterFunctionID(
                CDataStrucMain.APIFunctonList.GetCALoginStateForBasicModeChat, ascId);
            // Because the ID was registered under the basic-mode-chat kind, a later response under
            // this ID is tied to that kind, not to the plain login-state kind.
            ErrorCode errCode = KXCstaAPILibrary.GetCALoginState(orgCallNumber, intFuncID, ascId);
            CClientEngineLogFileController.APIRequestLog("GetCALoginStateForBasicModeChat", intFuncID.ToString(), errCode.ToString(), orgCallNumber); 
            if (errCode == ErrorCode.OK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(intFuncID);
                return false;
            }
        }
    }
}
