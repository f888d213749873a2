/*
 * Wraps KXCstaAPILibrary calls for CA server and system data requests behind methods that return a
 * bool or a request id, all following one pattern. Most methods first register a function id with
 * CRequestIdController for the request kind. They pass that id into the library call and write an
 * APIRequestLog entry with the id and the ErrorCode that comes back. When the result is anything
 * other than ErrorCode.KXOK, the id is removed again and the method reports failure; on KXOK the
 * registration stays in place. Set methods first copy the engine's own data structures, field by
 * field, into the library's types before sending.
 */
using System.Collections.Generic;
using ClientEngine.DataStructure; 

using ClientEngine.Controller;

using KXCstaAPI;

namespace ClientEngine.APIRequest2
{
  /// <summary>
  /// Holds no state except the extension of the last missed-call request. Every other method works
  /// only from its arguments and the static controllers. Some methods take a caller-supplied funcID
  /// instead of registering one; the caller must register it, and these methods still remove it
  /// when the library call fails.
  /// </summary>
  internal  class CClientEngServerInfor
    {



#region public Function
      /// <summary>
      /// Uses the funcID handed in rather than registering its own, so the caller owns the
      /// registration until a failure, when this method removes it. After logging, it also clears
      /// IsPBXMode in the shared CClientEngineDataBuffer instance.
      /// </summary>
      public bool GetCAServerComContactList( int ascId ,int funcID)
        {
            ErrorCode errorCode = KXCstaAPILibrary.GetCAServerComContactList(funcID, ascId);
            // The log records the id and error code only; ascId is passed to the library but not
            // written here.
            CClientEngineLogFileController.APIRequestLog("GetCAServerComContactList", funcID.ToString(), errorCode.ToString());

            // Runs before the result check, so PBX mode is cleared even when the library rejects
            // the request.
            CClientEngineDataBuffer.GetInstance.IsPBXMode = false;
      
            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                // Releases the caller's id, because no request went out under it.
                CRequestIdController.RemoveFunctionID(funcID);
                return false;
            }
        }




        /// <summary>
        /// Registers the id together with ascId, then sends the call number with both values.
        /// Returns true only for KXOK.
        /// </summary>
        public bool GetCAServerFunctionList(string orgCallNumber,int ascId)
        {
            int functionID =CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerFunctionList,ascId);
            ErrorCode errorCode = KXCstaAPILibrary.GetCAServerFunctionList(orgCallNumber, functionID,ascId);


            CClientEngineLogFileController.APIRequestLog("GetCAServerFunctionList", functionID.ToString(), errorCode.ToString(), orgCallNumber);
      
            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                // Removing the id on failure leaves no registration behind for a request the
                // library did not accept.
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }
        }


        /// <summary>
        /// Registers without an ascId and converts every entry of lstUpdateFuncList into the
        /// library's CAFunction before one send. The list must be non-null for the foreach. An
        /// empty list produces an empty lstTemp, which is still sent. Entries are added in the
        /// caller's order.
        /// </summary>
        public bool SetCAServerFunctionList(string extNumber, List<CDataStrucServerInfor.CAFunction> lstUpdateFuncList)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetCAServerFunctionList);



            // A fresh list of library objects is built, so the engine's own entries are never
            // placed in the list handed to the library; only their field values are.
            List<CAFunction> lstTemp = new List<CAFunction>();

            foreach (CDataStrucServerInfor.CAFunction func in lstUpdateFuncList)
            {
                // Each value field is copied next to its bl-prefixed companion. A field added to
                // both types must also be added here, or the outgoing object keeps the library
                // type's default for it.
                CAFunction funcTemp = new CAFunction();

                funcTemp.absentMessage = func.absentMessage;
                funcTemp.absentMsgType = func.absentMsgType;
                funcTemp.blabsentMessage = func.blabsentMessage;
                funcTemp.blchangeForward = func.blchangeForward;
                funcTemp.blChatAvailable = func.blChatAvailable;

                funcTemp.blfeatureNumber = func.blfeatureNumber;
                funcTemp.blfeatureNumberSet = func.blfeatureNumberSet;
                funcTemp.blforBothCalls = func.blforBothCalls;
                funcTemp.blforwardDnExt = func.blforwardDnExt;
                funcTemp.blforwardDnInt = func.blforwardDnInt;

                funcTemp.blforwardingTypeExt = func.blforwardingTypeExt;
                funcTemp.blforwardingTypeInt = func.blforwardingTypeInt;
                funcTemp.blPHomeAvailable = func.blPHomeAvailable;
                funcTemp.blPMobileAvailable = func.blPMobileAvailable;
                funcTemp.blPOfficeAvailable = func.blPOfficeAvailable;

                funcTemp.blPSecretaryAvailable = func.blPSecretaryAvailable;
                funcTemp.changeForward = func.changeForward;
                funcTemp.featureNumber = func.featureNumber;
                funcTemp.featureNumberSet = func.featureNumberSet;
                funcTemp.forBothCalls = func.forBothCalls;

                funcTemp.forwardDnExt = func.forwardDnExt;
                funcTemp.forwardDnInt = func.forwardDnInt;
                funcTemp.forwardingTypeExt = func.forwardingTypeExt;
                funcTemp.forwardingTypeInt = func.forwardingTypeInt;
                funcTemp.functionName = func.functionName;

                funcTemp.locationNo = func.locationNo;
               
                funcTemp.blUMMode = func.blUMMode;
                funcTemp.umPresenceNo = func.umPresenceNo;


                lstTemp.Add(funcTemp);
            }


            // Only extNumber, the copied list and the id are passed; no ascId goes to the library
            // for this set request.
            ErrorCode errorCode = KXCstaAPILibrary.SetCAServerFunctionList(extNumber, lstTemp, functionID);

            CClientEngineLogFileController.APIRequestLog("SetCAServerFunctionList", functionID.ToString(), errorCode.ToString(), extNumber);
      
            
                   // KXOK returns true and keeps the id registered; any other code drops the id
                   // and returns false.
                   if (errorCode == ErrorCode.KXOK)
                   {
                       return true;
                   }
                   else
                   {
                       CRequestIdController.RemoveFunctionID(functionID);
                       return false;
                   }

        }




        /// <summary>
        /// Registers with ascId and sends extension and type. Both arguments are written to the
        /// log, type as text, so the entry shows exactly what was asked for.
        /// </summary>
        public bool GetCAServerDataRevision(string extension, int type,int ascId)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerDataRevision,ascId);
            ErrorCode errorCode = KXCstaAPILibrary.GetCAServerDataRevision(extension, type, functionID,ascId);


            CClientEngineLogFileController.APIRequestLog("GetCAServerDataRevision", functionID.ToString(),
                errorCode.ToString(), extension,type.ToString());
      
            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }

        }


        /// <summary>
        /// Same register, send, log and check sequence, with no request data beyond ascId.
        /// </summary>
        public bool GetCAServerSystemAlarm(int ascId)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerSystemAlarm, ascId);
            ErrorCode errorCode = KXCstaAPILibrary.GetCAServerSystemAlarm(functionID, ascId);


            CClientEngineLogFileController.APIRequestLog("GetCAServerSystemAlarm", functionID.ToString(), errorCode.ToString());
      
      
            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                // The id registered just above is released because the request was not accepted.
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }
        }

        /// <summary>
        /// Like GetCAServerComContactList, this takes a caller-registered funcID. It only releases
        /// that id when the call fails and leaves IsPBXMode untouched.
        /// </summary>
        public bool GetCAServerVMInfo(int ascId,int funcID)
        {
            
            ErrorCode errorCode = KXCstaAPILibrary.GetCAServerVMInfo(funcID, ascId);
            CClientEngineLogFileController.APIRequestLog("GetCAServerVMInfo", funcID.ToString(), errorCode.ToString());
      
            if (errorCode == ErrorCode.KXOK)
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
        /// Registers with ascId; the library call takes only the id and ascId.
        /// </summary>
        public bool GetCAServerDialModification( int ascId)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerDialModification, ascId);
            ErrorCode errorCode = KXCstaAPILibrary.GetCAServerDialModification( functionID,ascId);

            CClientEngineLogFileController.APIRequestLog("GetCAServerDialModification", functionID.ToString(), errorCode.ToString());
            
                    if (errorCode == ErrorCode.KXOK)
                    {
                        return true;
                    }
                    else
                    {
                        CRequestIdController.RemoveFunctionID(functionID);
                        return false;
                    }
        }
        /// <summary>
        /// Both passwords are handed to the library as given, but the log shows them as "*****".
        /// The extension number is logged unmasked.
        /// </summary>
        public bool SetCAServerWebLogonSecurity(string extensionNo,string oldPassword,string newPassword)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetCAServerWebLogonSecurity);
            ErrorCode errorCode = KXCstaAPILibrary.SetCAServerWebLogonSecurity(extensionNo, oldPassword, newPassword, functionID);

            // Masking here keeps the old and new passwords out of the request log, while the id
            // and error code still identify the attempt.
            CClientEngineLogFileController.APIRequestLog("SetCAServerWebLogonSecurity", functionID.ToString(),
                errorCode.ToString(), extensionNo, "*****", "*****");

            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }
        }

        /// <summary>
        /// Takes a caller-registered funcID. Unlike the other methods, it logs twice. The first
        /// entry, written before the call, holds all inputs with the password masked and port,
        /// sessionID and ascId as text. The second entry holds just the error code. If the library
        /// call throws or never returns, the first entry is still written.
        /// </summary>
        public bool CAServerLogin(string orgCallNumber, string password, CDataStrucMain.AppTitle appTitle, string ipAddress, int port, string versionNo,int sessionID,int ascId,int funcID)
        {
            // Uses the APIRequestLog overload that receives funcID as an int rather than as text.
            CClientEngineLogFileController.APIRequestLog("CAServerLogin", funcID, orgCallNumber, "*****", appTitle.ToString(), ipAddress,
                                                         port.ToString(), versionNo, sessionID.ToString(), ascId.ToString());

            // Argument order differs from the log: sessionID, then funcID, then ascId.
            ErrorCode errorCode = KXCstaAPILibrary.CAServerLogin(orgCallNumber, password, appTitle, ipAddress, port, versionNo, sessionID,funcID,ascId);

            CClientEngineLogFileController.APIRequestLog("CAServerLogin", errorCode.ToString());

            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                // Only the failure path touches the registry; on KXOK the caller's id remains
                // registered.
                CRequestIdController.RemoveFunctionID(funcID);
                return false;
            }

        }

        /// <summary>
        /// Registers without ascId and sends only the call number and IP address. Both are logged.
        /// </summary>
        public bool CAServerVerifyLogin(string orgCallNumber, string ipAddress)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.CAServerVerifyLogin);
            ErrorCode errorCode = KXCstaAPILibrary.CAServerVerifyLogin(orgCallNumber, ipAddress, functionID);

            CClientEngineLogFileController.APIRequestLog("CAServerVerifyLogin", functionID.ToString(), errorCode.ToString(), orgCallNumber, ipAddress);
      
       
            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }
        }

        /// <summary>
        /// Converts the engine's user profile into the library's GetCAServerUserProfileResult and
        /// sends it with the call number. The copy is flat except for extensionArea, which is
        /// rebuilt only when present. userProfile must be non-null, since its fields are read
        /// directly.
        /// </summary>
        public bool SetCAServerUserProfile(string orgCallNumber, CDataStrucServerInfor.GetCAServerUserProfile userProfile)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetCAServerUserProfile);

            // Every field assigned below comes from the same-named field of userProfile, except
            // ExchangeUserAccount.
            GetCAServerUserProfileResult cAUserProfileTemp = new GetCAServerUserProfileResult();

            cAUserProfileTemp.address = userProfile.address;
            cAUserProfileTemp.bladdress = userProfile.bladdress;
            cAUserProfileTemp.blcaMode = userProfile.blcaMode;
            cAUserProfileTemp.blcaStatus = userProfile.blcaStatus;
            cAUserProfileTemp.blchangeProfile = userProfile.blchangeProfile;

            cAUserProfileTemp.blchangeSpeedial = userProfile.blchangeSpeedial;
            cAUserProfileTemp.blcompanyName = userProfile.blcompanyName;
            cAUserProfileTemp.blcontactName = userProfile.blcontactName;
            cAUserProfileTemp.bldepartment = userProfile.bldepartment;
            cAUserProfileTemp.blemailAddress = userProfile.blemailAddress;

            cAUserProfileTemp.blfax = userProfile.blfax;
            cAUserProfileTemp.blfirstName = userProfile.blfirstName;
            cAUserProfileTemp.bllastName = userProfile.bllastName;
            cAUserProfileTemp.blmemo = userProfile.blmemo;
            cAUserProfileTemp.blnwkDepartmentNo = userProfile.blnwkDepartmentNo;

            cAUserProfileTemp.blphoneHome = userProfile.blphoneHome;
            cAUserProfileTemp.blphoneMobile = userProfile.blphoneMobile;
            cAUserProfileTemp.blphoneSecretary = userProfile.blphoneSecretary;
            cAUserProfileTemp.blpostalCode = userProfile.blpostalCode;
            cAUserProfileTemp.blsection = userProfile.blsection;

            cAUserProfileTemp.blurl1st = userProfile.blurl1st;
            cAUserProfileTemp.blurl2nd = userProfile.blurl2nd;
            cAUserProfileTemp.blurl3rd = userProfile.blurl3rd;
            cAUserProfileTemp.bluserAdministrator = userProfile.bluserAdministrator;
            cAUserProfileTemp.blvmNo = userProfile.blvmNo;

            cAUserProfileTemp.caMode = userProfile.caMode;
            cAUserProfileTemp.caStatus = userProfile.caStatus;
            cAUserProfileTemp.companyName = userProfile.companyName;
            cAUserProfileTemp.contactName = userProfile.contactName;
            cAUserProfileTemp.department = userProfile.department;

            cAUserProfileTemp.emailAddress = userProfile.emailAddress;
            cAUserProfileTemp.fax = userProfile.fax;
            cAUserProfileTemp.firstName = userProfile.firstName;
            cAUserProfileTemp.lastName = userProfile.lastName;
            cAUserProfileTemp.memo = userProfile.memo;

            cAUserProfileTemp.nwkDepartmentNo = userProfile.nwkDepartmentNo;
            // The password goes into the outgoing profile. The log entry below records only the
            // call number, id and error code, so it does not appear there.
            cAUserProfileTemp.password = userProfile.password;
            cAUserProfileTemp.phoneHome = userProfile.phoneHome;
            cAUserProfileTemp.phoneMobile = userProfile.phoneMobile;
            cAUserProfileTemp.phoneOffice = userProfile.phoneOffice;

            cAUserProfileTemp.phoneSecretary = userProfile.phoneSecretary;
            cAUserProfileTemp.postalCode = userProfile.postalCode;
            cAUserProfileTemp.section = userProfile.section;
            cAUserProfileTemp.url1st = userProfile.url1st;
            cAUserProfileTemp.url2nd = userProfile.url2nd;

            cAUserProfileTemp.url3rd = userProfile.url3rd;
            cAUserProfileTemp.userAdministrator = userProfile.userAdministrator;
            cAUserProfileTemp.vmNo = userProfile.vmNo;
            cAUserProfileTemp.blimageFileUseFlag = userProfile.blimageFileUseFlag;
            cAUserProfileTemp.imageFileUseFlag = userProfile.imageFileUseFlag;

            cAUserProfileTemp.blimageFileName = userProfile.blimageFileName;
            cAUserProfileTemp.imageFileName = userProfile.imageFileName;
            cAUserProfileTemp.blringFileUseFlag = userProfile.blringFileUseFlag;
            cAUserProfileTemp.ringFileUseFlag = userProfile.ringFileUseFlag;
            cAUserProfileTemp.blringFileName = userProfile.blringFileName;
            cAUserProfileTemp.ringFileName = userProfile.ringFileName;
            cAUserProfileTemp.blextensionArea = userProfile.blextensionArea;
            cAUserProfileTemp.blEmailToSMS = userProfile.blEmailToSMS;
            cAUserProfileTemp.EmailToSMS = userProfile.EmailToSMS;

            cAUserProfileTemp.blServerEnableExchangeScheduleIntegration = userProfile.blServerEnableExchangeScheduleIntegration;
            cAUserProfileTemp.blUserEnableExchangeScheduleIntegration = userProfile.blUserEnableExchangeScheduleIntegration;
            cAUserProfileTemp.blExchangeUserAccount = userProfile.blExchangeUserAccount;

            // The source field is strExchangeUserAccount; this is the only name that differs
            // between the two types.
            cAUserProfileTemp.ExchangeUserAccount = userProfile.strExchangeUserAccount;

            // When extensionArea is null, the library object's extensionArea is not assigned and
            // keeps whatever the new GetCAServerUserProfileResult holds.
            if (userProfile.extensionArea != null)
            {
                CstaExtensionArea extensionInfo = new CstaExtensionArea();

                // length, and below type and version, are narrowed with explicit casts to short.
                // In C#'s default unchecked context, a source value outside -32768..32767 keeps
                // only its low 16 bits. For example, 40000 would become -25536.
                extensionInfo.length = (short)userProfile.extensionArea.length;

                // A null presenceWindow is skipped, so an extension area can be sent without one.
                if (userProfile.extensionArea.presenceWindow != null)
                {
                    PresenceWindow winInfo = new PresenceWindow();
                    winInfo.blextension = userProfile.extensionArea.presenceWindow.blextension;
                    winInfo.duration = userProfile.extensionArea.presenceWindow.duration;
                    winInfo.extensionNo = userProfile.extensionArea.presenceWindow.extensionNo;
                    // contactType is converted to int for the library field.
                    winInfo.contactType = (int)userProfile.extensionArea.presenceWindow.contactType;
                    extensionInfo.presenceWindow = winInfo;
                }

                extensionInfo.type = (short)userProfile.extensionArea.type;
                extensionInfo.version = (short)userProfile.extensionArea.version;

                cAUserProfileTemp.extensionArea = extensionInfo;
            }


            ErrorCode errorCode = KXCstaAPILibrary.SetCAServerUserProfile(orgCallNumber, cAUserProfileTemp, functionID);

            CClientEngineLogFileController.APIRequestLog("SetCAServerUserProfile", functionID.ToString(), errorCode.ToString(), orgCallNumber);
      
            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }
        }

        /// <summary>
        /// Returns the registered id on success, so the caller can keep it, and -1 when the library
        /// rejects the request. In that case the id has already been removed. extAreaType is sent
        /// as its int value.
        /// </summary>
        public int GetCAServerUserProfile(string orgCallNumber, CDataStrucServerInfor.extAreaType extAreaType, int ascId)
        {
            int functionID =
                        CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerUserProfile, ascId);
            ErrorCode errorCode = KXCstaAPILibrary.GetCAServerUserProfile(orgCallNumber, (int)extAreaType, functionID,ascId);

            CClientEngineLogFileController.APIRequestLog("GetCAServerUserProfile", functionID.ToString(), errorCode.ToString(), orgCallNumber);
      

            if (errorCode == ErrorCode.KXOK)
            {
                return functionID;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return -1;
            }

        }

        /// <summary>
        /// Takes a caller-registered funcID. The library method is GetCAServerNetworkDept, but the
        /// log uses the longer method name.
        /// </summary>
        public bool GetCAServerNetworkDepartment(int ascId,int funcID)
        {

            ErrorCode errorCode = KXCstaAPILibrary.GetCAServerNetworkDept(funcID, ascId);
            CClientEngineLogFileController.APIRequestLog("GetCAServerNetworkDepartment", funcID.ToString(), errorCode.ToString());
      

            if (errorCode == ErrorCode.KXOK)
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
        /// Registers with ascId and logs the extension number alongside the id and error code.
        /// </summary>
        public bool GetCAServerScheduleList(string extNumber, int ascId)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerScheduleList, ascId);
            ErrorCode errorCode = KXCstaAPILibrary.GetCAServerScheduleList(extNumber, functionID, ascId);

            CClientEngineLogFileController.APIRequestLog("GetCAServerScheduleList", functionID.ToString(), errorCode.ToString(), extNumber);
      
            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }

        }

        /// <summary>
        /// Registers with the device number as well as ascId. This is one of four requests here
        /// that pass a number to RegisterFunctionID; the others are the call lock log, remote lock
        /// and Exchange keyword requests. The log name is spelled GetSystemDataInfoWakeup, like the
        /// library method.
        /// </summary>
        public bool GetSystemDataInfoWakeUp(string devCallNumber, int ascId)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetSystemDataInfoWakeUp, devCallNumber, ascId);
            ErrorCode errorCode = KXCstaAPILibrary.GetSystemDataInfoWakeup(devCallNumber, functionID, ascId);

            CClientEngineLogFileController.APIRequestLog("GetSystemDataInfoWakeup", functionID.ToString(), errorCode.ToString(), devCallNumber);

            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }


        }

        /// <summary>
        /// Same shape as the wake-up request: the id is registered with the device number and
        /// ascId, and released if the call is not accepted.
        /// </summary>
        public bool GetSystemDataInfoCallLockLog(string devCallNumber, int ascId)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetSystemDataInfoCallLockLog, devCallNumber, ascId);
            ErrorCode errorCode = KXCstaAPILibrary.GetSystemDataInfoCallLockLog(devCallNumber, functionID, ascId);

            CClientEngineLogFileController.APIRequestLog("GetSystemDataInfoCallLockLog", functionID.ToString(), errorCode.ToString(), devCallNumber);
      
            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }


        }

        /// <summary>
        /// Registers with the device number and ascId; the log records the device number.
        /// </summary>
        public bool GetSystemDataInfoRemoteLock(string devCallNumber, int ascId)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetSystemDataInfoRemoteLock, devCallNumber, ascId);
            ErrorCode errorCode = KXCstaAPILibrary.GetSystemDataInfoRemoteLock(devCallNumber, functionID, ascId);

            CClientEngineLogFileController.APIRequestLog("GetSystemDataInfoRemoteLock", functionID.ToString(), errorCode.ToString(), devCallNumber);
      
            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }

        }

        /// <summary>
        /// Returns the registered id on KXOK and -1 otherwise. Copies four fields (bltime, hour,
        /// minute, schedule) into the library's GetSystemDataInfoWakeUp. wakeUpInfo must be
        /// non-null.
        /// </summary>
        public int SetSystemDataInfoWakeUp(string devCallNumber, CDataStrucServerInfor.GetSystemDataInfoWakeUp wakeUpInfo)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetSystemDataInfoWakeUp);


            GetSystemDataInfoWakeUp infoTemp = new GetSystemDataInfoWakeUp();

            infoTemp.bltime = wakeUpInfo.bltime;
            infoTemp.hour = wakeUpInfo.hour;
            infoTemp.minute = wakeUpInfo.minute;
            infoTemp.schedule = wakeUpInfo.schedule;


            ErrorCode errorCode = KXCstaAPILibrary.SetSystemDataInfoWakeUp(devCallNumber, infoTemp, functionID);

            // Only the device number is logged; the wake-up time values are not written.
            CClientEngineLogFileController.APIRequestLog("SetSystemDataInfoWakeUp", functionID.ToString(),
                errorCode.ToString(), devCallNumber);
      
            if (errorCode == ErrorCode.KXOK)
            {
                return functionID;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return -1;
            }

        }





        /// <summary>
        /// Returns the id or -1. The bool is inverted into an int before sending: bLock true sends
        /// 0, and false sends 1.
        /// </summary>
        public int SetSystemDataInfoRemoteLock(string devCallNumber, bool bLock)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetSystemDataInfoRemoteLock);

            // Example: SetSystemDataInfoRemoteLock("101", true) skips the default, sends iLock 0,
            // and logs "0". A call with false keeps iLock 1.
            int iLock = 1;

            if (bLock)
                iLock = 0;

            ErrorCode errorCode = KXCstaAPILibrary.SetSystemDataInfoRemoteLock(devCallNumber, iLock, functionID);

            CClientEngineLogFileController.APIRequestLog("SetSystemDataInfoRemoteLock", functionID.ToString(),
                errorCode.ToString(), devCallNumber, iLock.ToString());
      
            if (errorCode == ErrorCode.KXOK)
            {
                return functionID;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return -1;
            }

        }

        /// <summary>
        /// Boolean variant that sends only the device number, with no ascId.
        /// </summary>
        public bool SetSystemDataPasswordClear(string devCallNumber)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetSystemDataPasswordClear);
            ErrorCode errorCode = KXCstaAPILibrary.SetSystemDataPasswordClear(devCallNumber, functionID);
      

            CClientEngineLogFileController.APIRequestLog("SetSystemDataPasswordClear", 
                functionID.ToString(),errorCode.ToString(), devCallNumber);
      
            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }
        }

        /// <summary>
        /// Returns the id or -1. The library takes functionID first, then devCallNumber, then the
        /// list, unlike most calls here. The log holds the target numbers as an array but not
        /// devCallNumber. targetDeviceNumber must be non-null, because ToArray is called on it for
        /// the log.
        /// </summary>
        public int SetSystemDataPasswordClearList(string devCallNumber, List<string> targetDeviceNumber)
        {

            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetSystemDataPasswordClearList);
            ErrorCode errorCode = KXCstaAPILibrary.SetSystemDataPasswordClearList(functionID, devCallNumber, targetDeviceNumber);
      

            CClientEngineLogFileController.APIRequestLog("SetSystemDataPasswordClearList", 
                functionID.ToString(),errorCode.ToString(), targetDeviceNumber.ToArray());
      
            if (errorCode == ErrorCode.KXOK)
            {
                return functionID;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return -1;
            }
        }

        /// <summary>
        /// Remembers the extension of the last missed-call request, so a later call with null can
        /// repeat it.
        /// </summary>
        private string m_PreMissCallReqExt;
        /// <summary>
        /// A null devCallNumber reuses the stored extension, and a non-null one replaces it.
        /// Example: a call with "201" followed by a call with null sends "201" both times. If the
        /// very first call passes null, null is both sent and stored.
        /// </summary>
        public bool GetCAServerMissedCall(string devCallNumber, int ascId)
        {
            if (devCallNumber == null)
                devCallNumber = m_PreMissCallReqExt;

            // Stored before the id is registered and the request sent, so the number is remembered
            // even when the library rejects the request.
            m_PreMissCallReqExt = devCallNumber;

            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerMissedCall, ascId);
            ErrorCode errorCode = KXCstaAPILibrary.GetCAServerMissedCall(devCallNumber, functionID, ascId);

            // Logs the device number and ascId actually used, so a repeated request shows the
            // reused extension.
            CClientEngineLogFileController.APIRequestLog("GetCAServerMissedCall", functionID.ToString(), 
                errorCode.ToString(), devCallNumber, ascId.ToString());

            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }
        }

        /// <summary>
        /// Registers with ascId and sends nothing else.
        /// </summary>
        public bool GetCAServerOtherCAServersInfo(int ascId)
        {
            int FunctionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerOtherCAServersInfo, ascId);
            ErrorCode errorCode = KXCstaAPILibrary.GetCAServerOtherCAServersInfo(FunctionID,ascId);

            CClientEngineLogFileController.APIRequestLog("GetCAServerOtherCAServersInfo", FunctionID.ToString(), errorCode.ToString());


            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(FunctionID);
                return false;
            }

        }

        /// <summary>
        /// Registers without ascId. iLocationNo is sent to the library but not logged; the log
        /// holds the extension and function name.
        /// </summary>
        public bool SetCAServerFunctionName(string extensionNo, string functionName,int iLocationNo)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetCAServerFunctionName);
            ErrorCode errorCode = KXCstaAPILibrary.SetCAServerFunctionName(extensionNo, functionName, iLocationNo, functionID);

            CClientEngineLogFileController.APIRequestLog("SetCAServerFunctionName", functionID.ToString(),
                errorCode.ToString(), extensionNo, functionName);

            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }

        }


        /// <summary>
        /// Registers with ascId and sends the extension number.
        /// </summary>
        public bool GetCAServerFunctionName(string extensionNo,int ascId)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerFunctionName, ascId);
            ErrorCode errorCode = KXCstaAPILibrary.GetCAServerFunctionName(extensionNo, functionID,ascId);

            CClientEngineLogFileController.APIRequestLog("GetCAServerFunctionName", functionID.ToString(), errorCode.ToString(), extensionNo);
      
            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }
        }

        /// <summary>
        /// Converts each schedule entry, building new TimeInfo objects for its start and end and
        /// copying nine parts of each: day, hour, millisec, mindiff, minute, month, second, utc and
        /// year. blendFunctionName and endFunctionName go to the library unchanged with the list. A
        /// null list throws in the foreach; an empty one is sent empty.
        /// </summary>
        public bool SetCAServerScheduleList(string extNumber, List<CDataStrucServerInfor.ServerScheduleList> lstUpdatedScheduleList,
            bool blendFunctionName, string endFunctionName)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetCAServerScheduleList);

            List<ServerScheduleList>  lstTemp = new List<ServerScheduleList>();

            foreach (CDataStrucServerInfor.ServerScheduleList data in lstUpdatedScheduleList)
            {
                ServerScheduleList infoTemp = new ServerScheduleList();

                infoTemp.blendTime = data.blendTime;

                // endTime gets its own new TimeInfo before its parts are assigned, and startTime
                // does the same below.
                infoTemp.endTime = new TimeInfo();
                infoTemp.endTime.day = data.endTime.day;
                infoTemp.endTime.hour = data.endTime.hour;
                infoTemp.endTime.millisec = data.endTime.millisec;
                infoTemp.endTime.mindiff = data.endTime.mindiff;
                infoTemp.endTime.minute = data.endTime.minute;
                infoTemp.endTime.month = data.endTime.month;
                infoTemp.endTime.second = data.endTime.second;
                infoTemp.endTime.utc = data.endTime.utc;
                infoTemp.endTime.year = data.endTime.year;

                infoTemp.functionName = data.functionName;
                infoTemp.scheduleNo = data.scheduleNo;

                infoTemp.startTime = new TimeInfo();
                infoTemp.startTime.day = data.startTime.day;
                infoTemp.startTime.hour = data.startTime.hour;
                infoTemp.startTime.millisec = data.startTime.millisec;
                infoTemp.startTime.mindiff = data.startTime.mindiff;
                infoTemp.startTime.minute = data.startTime.minute;
                infoTemp.startTime.month = data.startTime.month;
                infoTemp.startTime.second = data.startTime.second;
                infoTemp.startTime.utc = data.startTime.utc;
                infoTemp.startTime.year = data.startTime.year;

                lstTemp.Add(infoTemp);
            }

            // The extra name arguments are passed between the list and the id; only extNumber is
            // logged.
            ErrorCode errorCode = KXCstaAPILibrary.SetCAServerScheduleList(extNumber, lstTemp, blendFunctionName,
                endFunctionName, functionID);

            CClientEngineLogFileController.APIRequestLog("SetCAServerScheduleList", functionID.ToString(), errorCode.ToString(), extNumber);
      
            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }

        }

        /// <summary>
        /// The library method name starts with a lower-case g. ascId is written to the log as well
        /// as the extension.
        /// </summary>
        public bool GetCAServerLdapInfo(string extensionNo, int ascId)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerLdapInfo, ascId);
            ErrorCode errorCode = KXCstaAPILibrary.getCAServerLdapInfo(extensionNo, functionID, ascId);

            CClientEngineLogFileController.APIRequestLog("GetCAServerLdapInfo", functionID.ToString(), errorCode.ToString(), extensionNo, ascId.ToString());

            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }

        }

        /// <summary>
        /// Copies ten fields of each LDAP entry, including userName and password, into the
        /// library's LdapInfo. The log records only the extension. A null list throws; an empty one
        /// is sent empty.
        /// </summary>
        public bool SetCAServerLdapInfoList(string extensionNo, List<CDataStrucServerInfor.LdapInfo> lstLDAPInfo)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetCAServerLdapInfoList);

            List<LdapInfo> lstTemp = new List<LdapInfo>();

            foreach (CDataStrucServerInfor.LdapInfo info in lstLDAPInfo)
            {
                LdapInfo infoTemp = new LdapInfo();

                infoTemp.addField1 = info.addField1;
                infoTemp.addField2 = info.addField2;
                infoTemp.addField3 = info.addField3;
                infoTemp.bladdField1 = info.bladdField1;
                infoTemp.bladdField2 = info.bladdField2;

                infoTemp.bladdField3 = info.bladdField3;
                infoTemp.ldapAddress = info.ldapAddress;
                infoTemp.locationNo = info.locationNo;
                infoTemp.password = info.password;
                infoTemp.userName = info.userName;

                lstTemp.Add(infoTemp);
            }

            ErrorCode errorCode = KXCstaAPILibrary.setCAServerLdapInfoList(extensionNo, lstTemp, functionID);

            CClientEngineLogFileController.APIRequestLog("SetCAServerLdapInfoList", functionID.ToString(), errorCode.ToString(), extensionNo);
      
            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }
        }


        /// <summary>
        /// Registers without an ascId even though asscID is passed to the library. The call made is
        /// GetCOSInfo with iCosSetting, which is also logged.
        /// </summary>
        public bool CAServerCOSManagerSetting(int iCosSetting, int asscID)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.CAServerCOSManagerSetting);
            ErrorCode errorCode = KXCstaAPILibrary.GetCOSInfo(iCosSetting, functionID, asscID);

            CClientEngineLogFileController.APIRequestLog("CAServerCOSManagerSetting", functionID.ToString(),
                errorCode.ToString(), iCosSetting.ToString());

            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }
        }

        //Genenric Event
        public bool GetGenericNetworkServerID(int funcID, int serverID)
        {
            // Sends GetCAServerID with a caller-registered funcID and serverID. On failure it
            // removes the caller's id, just as the other caller-id methods do.
            ErrorCode errorCode = KXCstaAPILibrary.GetCAServerID(funcID, serverID);
            CClientEngineLogFileController.APIRequestLog("GetGenericNetworkServerID", funcID.ToString(), errorCode.ToString());

            if (errorCode == ErrorCode.KXOK)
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
        /// Involves no function id, so nothing is registered or removed; false only reports a
        /// non-KXOK code. The log message labels serverID as AscId.
        /// </summary>
        public bool SentGenericEventLoginCompleted(int serverID)
        {
            ErrorCode errorCode = KXCstaAPILibrary.SentLoginCompleteGenericEvent(serverID);
            CClientEngineLogFileController.APIRequestLog(string.Format("SentGenericEventLoginCompleted - AscId : {0}", serverID.ToString()), errorCode.ToString());

            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uses a caller-registered funcID and logs under the library call's name,
        /// GetCAServerVersion, rather than the method's own name.
        /// </summary>
        public bool GetGenericServerVersion(int funcID, int serverID)
        {
            ErrorCode errorCode = KXCstaAPILibrary.GetCAServerVersion(funcID, serverID);
            CClientEngineLogFileController.APIRequestLog("GetCAServerVersion", funcID.ToString(), errorCode.ToString());

            if (errorCode == ErrorCode.KXOK)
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
        /// Registers with the extension and ascID. Both are embedded in the log text with
        /// string.Format, and the id and error code are passed separately.
        /// </summary>
        public bool GetExchangeScheduleKeywordResult(string strExtensionNo,int ascID)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetExchangeScheduleKeywordResult, strExtensionNo, ascID);
            ErrorCode errorCode = KXCstaAPILibrary.GetExchangeScheduleKeywordResult(strExtensionNo, functionID, ascID);

            CClientEngineLogFileController.APIRequestLog(string.Format("GetExchangeScheduleKeywordResult ExtensionNo: {0}, AscId:{1}", strExtensionNo, ascID.ToString()), 
                functionID.ToString(), errorCode.ToString());

            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }
        }

        /// <summary>
        /// Registers under APIFunctonList.SetExchangeScheduleKeywordResult and logs as
        /// SetExchangeScheduleKeyword. Each entry's priority, flags, keyword length and text, and
        /// location are copied before one send.
        /// </summary>
        public bool SetExchangeScheduleKeywordList(string extensionNo, List<CDataStrucServerInfor.SetExchangeScheduleKeyword> lstExchangeScheduleKeyword)
        {
            int functionID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.SetExchangeScheduleKeywordResult);

            List<SetExchangeScheduleKeyword> lstTemp = new List<SetExchangeScheduleKeyword>();
           
            foreach (CDataStrucServerInfor.SetExchangeScheduleKeyword data in lstExchangeScheduleKeyword)
            {
                SetExchangeScheduleKeyword infoTemp = new SetExchangeScheduleKeyword();

                infoTemp.priority = data.priority;
                infoTemp.blscheduleKeyword = data.blscheduleKeyword;
                // scheduleKeyword is filled in place rather than replaced, so it must already
                // exist on a new SetExchangeScheduleKeyword.
                infoTemp.scheduleKeyword.length = data.scheduleKeyword.length;
                infoTemp.scheduleKeyword.Keyword = data.scheduleKeyword.Keyword;
                infoTemp.bllocationNo = data.bllocationNo;
                infoTemp.locationNo = data.locationNo;

                lstTemp.Add(infoTemp);
            }

            ErrorCode errorCode = KXCstaAPILibrary.SetExchangeScheduleKeyword(extensionNo, lstTemp, functionID);

            CClientEngineLogFileController.APIRequestLog("SetExchangeScheduleKeyword", functionID.ToString(), errorCode.ToString(), extensionNo);

            if (errorCode == ErrorCode.KXOK)
            {
                return true;
            }
            else
            {
                CRequestIdController.RemoveFunctionID(functionID);
                return false;
            }
        }

        /// <summary>
        /// Unlike the other requests, it neither registers an id nor logs. It returns true only
        /// when the library reports KXOK.
        /// </summary>
        public bool DelMissedCallReq(int asscID)
        {
            ErrorCode errCode = KXCstaAPILibrary.CAServerMissedCallDelReq(asscID);
            if (errCode == ErrorCode.KXOK)
                return true;

            return false;
        }
#endregion



    }
}
