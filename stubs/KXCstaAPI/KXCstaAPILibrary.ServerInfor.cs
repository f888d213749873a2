// Stand-in for the vendor library KXCstaAPI (KXCstaAPILibrary), which talks to the PBX / CA server and is not rebuilt:
// the CA server requests (ClientEngine.APIRequest2.CClientEngServerInfor). Instead of asking a CA server they read the
// CAServer part of KXCstaPBX.xml, keep what the Set* requests store (per extension, in memory) and answer each request,
// after it returned, by its reply / result or LinkResult; changes of a user's data are announced to the clients
// (CAServerDataChangedEvent, GetScheduleListEvent), and missed calls go out a page of 50 at a time.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using ClientEngine.DataStructure;

namespace KXCstaAPI
{
    public static partial class KXCstaAPILibrary
    {
        #region CA server data per extension
        private static readonly Dictionary<string, List<CAFunction>> m_FunctionLists = new Dictionary<string, List<CAFunction>>();
        private static readonly Dictionary<string, List<ServerFunctionName>> m_FunctionNames = new Dictionary<string, List<ServerFunctionName>>();
        private static readonly Dictionary<string, GetCAServerScheduleListResult> m_Schedules = new Dictionary<string, GetCAServerScheduleListResult>();
        private static readonly Dictionary<string, List<LdapInfo>> m_LdapInfos = new Dictionary<string, List<LdapInfo>>();
        private static readonly Dictionary<string, List<ExchangeScheduleKeyword>> m_ExchangeKeywords = new Dictionary<string, List<ExchangeScheduleKeyword>>();
        private static readonly Dictionary<string, GetCAServerUserProfileResult> m_UserProfiles = new Dictionary<string, GetCAServerUserProfileResult>();

        // missed calls go out 50 a reply; how many each association has read of an extension's list ("ascId/extension")
        private const int MissedCallPage = 50;
        private static readonly Dictionary<string, int> m_MissedCallsRead = new Dictionary<string, int>();

        // what a CAServerDataChangedEvent reports as changed (this stand-in's numbering)
        private const int DataChangedUserProfile = 1;
        private const int DataChangedFunctionName = 2;

        // the stored value of an extension; taken from the configuration the first time
        private static T Stored<T>(Dictionary<string, T> store, string extension, Func<T> fromConfig)
        {
            T value;
            if (!store.TryGetValue(extension, out value))
            {
                value = fromConfig();
                store[extension] = value;
            }
            return value;
        }

        // CAServer elements of one extension
        private static List<XmlElement> ServerItems(string name, string extension)
        {
            List<XmlElement> items = new List<XmlElement>();
            foreach (XmlElement item in Items("CAServer/" + name))
            {
                if (Str(item, "ext") == extension)
                {
                    items.Add(item);
                }
            }
            return items;
        }

        // "HH:mm" of the configuration as a time of today
        private static TimeInfo ClockOf(string text)
        {
            DateTime clock;
            DateTime.TryParseExact(text, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out clock);
            return TimeOf(DateTime.Today.Add(clock.TimeOfDay));
        }

        private static List<CAFunction> FunctionListOf(string extension)
        {
            return Stored(m_FunctionLists, extension, delegate
            {
                List<CAFunction> list = new List<CAFunction>();
                foreach (XmlElement item in ServerItems("Function", extension))
                {
                    CAFunction function = new CAFunction();
                    function.locationNo = Int(item, "location");
                    function.functionName = Str(item, "name");
                    function.absentMsgType = Int(item, "absentMsgType");
                    function.absentMessage = Str(item, "absentMessage");
                    function.blabsentMessage = function.absentMessage.Length > 0;
                    function.blChatAvailable = Bool(item, "chat");
                    function.blPOfficeAvailable = Bool(item, "office");
                    function.blPMobileAvailable = Bool(item, "mobile");
                    function.blPHomeAvailable = Bool(item, "home");
                    function.blPSecretaryAvailable = Bool(item, "secretary");
                    list.Add(function);
                }
                return list;
            });
        }

        private static List<ServerFunctionName> FunctionNamesOf(string extension)
        {
            return Stored(m_FunctionNames, extension, delegate
            {
                List<ServerFunctionName> list = new List<ServerFunctionName>();
                foreach (CAFunction function in FunctionListOf(extension))
                {
                    ServerFunctionName name = new ServerFunctionName();
                    name.functionName = function.functionName;
                    name.Location = function.locationNo;
                    list.Add(name);
                }
                return list;
            });
        }

        private static GetCAServerScheduleListResult SchedulesOf(string extension)
        {
            return Stored(m_Schedules, extension, delegate
            {
                GetCAServerScheduleListResult schedules = new GetCAServerScheduleListResult();
                foreach (XmlElement item in ServerItems("Schedule", extension))
                {
                    ServerScheduleList schedule = new ServerScheduleList();
                    schedule.scheduleNo = Int(item, "no");
                    schedule.functionName = Str(item, "function");
                    schedule.startTime = ClockOf(Str(item, "start"));
                    schedule.blendTime = item.HasAttribute("end");
                    schedule.endTime = ClockOf(Str(item, "end"));
                    schedules.ScheduleList.Add(schedule);
                }
                return schedules;
            });
        }

        private static List<LdapInfo> LdapInfosOf(string extension)
        {
            return Stored(m_LdapInfos, extension, delegate
            {
                List<LdapInfo> list = new List<LdapInfo>();
                foreach (XmlElement item in ServerItems("Ldap", extension))
                {
                    LdapInfo ldap = new LdapInfo();
                    ldap.locationNo = Int(item, "location");
                    ldap.ldapAddress = Str(item, "address");
                    ldap.userName = Str(item, "user");
                    ldap.password = Str(item, "password");
                    list.Add(ldap);
                }
                return list;
            });
        }

        private static List<ExchangeScheduleKeyword> ExchangeKeywordsOf(string extension)
        {
            return Stored(m_ExchangeKeywords, extension, delegate
            {
                List<ExchangeScheduleKeyword> list = new List<ExchangeScheduleKeyword>();
                foreach (XmlElement item in ServerItems("ExchangeKeyword", extension))
                {
                    ExchangeScheduleKeyword keyword = new ExchangeScheduleKeyword();
                    keyword.priority = Int(item, "priority");
                    keyword.scheduleKeyword = Str(item, "keyword");
                    keyword.blscheduleKeyword = keyword.scheduleKeyword.Length > 0;
                    keyword.locationNo = Int(item, "location");
                    keyword.bllocationNo = item.HasAttribute("location");
                    list.Add(keyword);
                }
                return list;
            });
        }

        // the profile the CA server keeps of a user; at first what the PBX knows of the extension
        private static GetCAServerUserProfileResult UserProfileOf(XmlElement ext)
        {
            return Stored(m_UserProfiles, Str(ext, "number"), delegate
            {
                GetCAServerUserProfileResult profile = new GetCAServerUserProfileResult();
                profile.contactName = Str(ext, "name");
                profile.blcontactName = true;
                profile.phoneOffice = Str(ext, "number");
                profile.nwkDepartmentNo = Int(ext, "location");
                profile.blnwkDepartmentNo = true;
                XmlElement department = ItemBy("CAServer/Department", "location", Int(ext, "location"));
                if (department != null)
                {
                    profile.department = Str(department, "name");
                    profile.bldepartment = true;
                }
                profile.password = Str(ext, "password");
                return profile;
            });
        }

        // the CA server tells its clients that data of an extension changed
        private static void RaiseDataChanged(string extension, int dataType, CAFunction function, GetCAServerUserProfileResult profile)
        {
            CAServerDataChangedEvent changed = new CAServerDataChangedEvent();
            changed.dataType = dataType;
            changed.diallingNumber = extension;
            if (function != null)
            {
                changed.functionName = function;
            }
            if (profile != null)
            {
                changed.userProfile = profile;
            }
            changed.asscID = OwnAssociation;
            Event(EventType.CAServerDataChangedEvent, changed);
        }

        // the CA server's own answer to a CA server request: its association must be logged in
        private static ErrorCode CheckServer(int ascId)
        {
            if (Item("CAServer") == null)
            {
                return ErrorCode.RequestRefused;
            }
            return CheckSession(ascId);
        }

        // the same for a request about an extension: it must be configured
        private static ErrorCode CheckServer(int ascId, string extension)
        {
            ErrorCode error = CheckServer(ascId);
            if (error != ErrorCode.OK)
            {
                return error;
            }
            return Extension(extension) != null ? ErrorCode.OK : ErrorCode.NoSuchDevice;
        }

        // a Set* request of CA server data needs a CA session, a configured extension and the data to store
        private static ErrorCode CheckServerData(string extension, object data)
        {
            ErrorCode error = CheckExtension(extension);
            if (error != ErrorCode.OK)
            {
                return error;
            }
            return data != null ? ErrorCode.OK : ErrorCode.InvalidParameter;
        }
        #endregion

        #region CA server login
        // CA server login of an extension, or (no extension) a network login with the CA server's password
        public static ErrorCode CAServerLogin(string orgCallNumber, string password, CDataStrucMain.AppTitle appTitle, string ipAddress, int port,
                                              string versionNo, int sessionID, int funcID, int ascId)
        {
            lock (m_Lock)
            {
                if (Item("CAServer") == null)
                {
                    return ErrorCode.RequestRefused;
                }
                CDataStrucMain.CALoginError? resultCode;
                if (String.IsNullOrEmpty(orgCallNumber))
                {
                    resultCode = password == Str(Item("CAServer"), "networkPassword") && password.Length > 0
                                 ? CDataStrucMain.CALoginError.OK : CDataStrucMain.CALoginError.Invalid_password;
                }
                else
                {
                    resultCode = CheckLogin(orgCallNumber, password);
                }
                if (resultCode == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                return LogIn(funcID, ascId, orgCallNumber, appTitle, ipAddress, port, resultCode.Value);
            }
        }

        // confirms that the extension's CA is logged in from ipAddress
        public static ErrorCode CAServerVerifyLogin(string orgCallNumber, string ipAddress, int functionID)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(orgCallNumber);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement ext = Extension(orgCallNumber);
                if (CaTypeOf(orgCallNumber) == CDataStrucMain.ExtensionStatus.logout || Str(ext, "caIpAddress") != ipAddress)
                {
                    return Refuse(functionID, FailureSecurity, OperationGeneric);
                }
                return Link(functionID);
            }
        }

        // the password of the user's web logon (kept with the user profile); the old one must match
        public static ErrorCode SetCAServerWebLogonSecurity(string extensionNo, string oldPassword, string newPassword, int functionID)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(extensionNo);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement ext = Extension(extensionNo);
                GetCAServerUserProfileResult profile = UserProfileOf(ext);
                if (profile.password != oldPassword)
                {
                    return Refuse(functionID, FailureSecurity, OperationWrongPassword);
                }
                if (String.IsNullOrEmpty(newPassword))
                {
                    return Refuse(functionID, FailureSecurity, OperationPasswordCondition);
                }
                profile.password = newPassword;
                return Link(functionID);
            }
        }

        // the client tells the server its login sequence is complete; no answer
        public static ErrorCode SentLoginCompleteGenericEvent(int serverID)
        {
            lock (m_Lock)
            {
                return CheckServer(serverID);
            }
        }

        public static ErrorCode GetCAServerID(int funcID, int serverID)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckServer(serverID);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                GetCAServerIDResult result = new GetCAServerIDResult();
                result.uniqueCAServerID = Int(Item("CAServer"), "id");
                return Result(funcID, ResultType.GetNetworkServerIDResult, result);
            }
        }

        public static ErrorCode GetCAServerVersion(int funcID, int serverID)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckServer(serverID);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                GetCAServerVersionResult result = new GetCAServerVersionResult();
                result.CAServerVersion = Int(Item("CAServer"), "version");
                return Result(funcID, ResultType.GetCAServerVersionResult, result);
            }
        }

        public static ErrorCode GetCAServerDataRevision(string extension, int type, int functionID, int ascId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckServer(ascId);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (!String.IsNullOrEmpty(extension) && Extension(extension) == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                return Link(functionID);
            }
        }

        // the server's standing alarms come as LocalAlarmEvents
        public static ErrorCode GetCAServerSystemAlarm(int functionID, int ascId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckServer(ascId);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                Link(functionID);
                foreach (XmlElement alarm in Items("CAServer/Alarm"))
                {
                    LocalAlarmEvent raised = new LocalAlarmEvent();
                    raised.message = Str(alarm, "message");
                    Event(EventType.LocalAlarmEvent, raised);
                }
                return ErrorCode.OK;
            }
        }

        public static ErrorCode GetCOSInfo(int iCosSetting, int functionID, int asscID)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckServer(asscID);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement cos = ItemBy("COSSettings/COS", "no", iCosSetting);
                GetCOSResult result = new GetCOSResult();
                result.failureType = cos != null ? 0 : 1;
                result.cosEnabled = cos != null && Bool(cos, "manager") ? 1 : 0;
                result.cosSettingID = iCosSetting;
                result.asscID = asscID;
                return Result(functionID, ResultType.CAServerCOSManagerSettingResult, result);
            }
        }
        #endregion

        #region CA server lists
        public static ErrorCode GetCAServerComContactList(int funcID, int ascId)
        {
            lock (m_Lock)
            {
                GetCAServerCommContactListResult reply = new GetCAServerCommContactListResult();
                return ReplyEach(CheckServer(ascId), funcID, ReplyType.GetCAServerComContactListReply, reply, "CAServer/Contact", delegate(XmlElement item)
                {
                    ServerCommContact contact = new ServerCommContact();
                    contact.phoneOffice = Str(item, "phoneOffice");
                    reply.CommContact.Add(contact);
                });
            }
        }

        public static ErrorCode GetCAServerNetworkDept(int funcID, int ascId)
        {
            lock (m_Lock)
            {
                GetCAServerNwtDepartmentResult reply = new GetCAServerNwtDepartmentResult();
                return ReplyEach(CheckServer(ascId), funcID, ReplyType.GetCAServerNetworkDepartmentListReply, reply, "CAServer/Department", delegate(XmlElement item)
                {
                    ServerDepartment department = new ServerDepartment();
                    department.iLocation = Int(item, "location");
                    department.departmentName = Str(item, "name");
                    reply.Department.Add(department);
                });
            }
        }

        public static ErrorCode GetCAServerVMInfo(int funcID, int ascId)
        {
            lock (m_Lock)
            {
                GetCAServerVMInfoResult reply = new GetCAServerVMInfoResult();
                return ReplyEach(CheckServer(ascId), funcID, ReplyType.GetCAServerVoiceMailInfoReply, reply, "CAServer/VMInfo", delegate(XmlElement item)
                {
                    VMInfoList vm = new VMInfoList();
                    vm.vmNumber = Str(item, "number");
                    vm.vmName = Str(item, "name");
                    vm.ipAddress = Str(item, "ip");
                    reply.listVMInfoList.Add(vm);
                });
            }
        }

        public static ErrorCode GetCAServerOtherCAServersInfo(int FunctionID, int ascId)
        {
            lock (m_Lock)
            {
                GetCAServerOtherCAServersInfoResult reply = new GetCAServerOtherCAServersInfoResult();
                return ReplyEach(CheckServer(ascId), FunctionID, ReplyType.GetCAServerOtherCAServersInfoReply, reply, "CAServer/OtherCAServer", delegate(XmlElement item)
                {
                    OtherCAServersInfo other = new OtherCAServersInfo();
                    other.CAServerName = Str(item, "name");
                    other.CAServerIPAddress = Str(item, "ip");
                    other.CAServerPortNo = Int(item, "port");
                    other.bCAServerFeatureNo = item.HasAttribute("featureNo");
                    other.CAServerFeatureNo = Int(item, "featureNo");
                    other.CAServerLoginPassword = Str(item, "password");
                    reply.OtherCAServers.Add(other);
                });
            }
        }

        public static ErrorCode GetCAServerDialModification(int functionID, int ascId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckServer(ascId);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                GetCAServerDialModResult reply = new GetCAServerDialModResult();
                XmlElement dialMod = Item("CAServer/DialModification");
                if (dialMod != null)
                {
                    reply.DialMod.remove0 = Int(dialMod, "remove0");
                    reply.DialMod.minimumDigits = Int(dialMod, "minimumDigits");
                    reply.DialMod.otherAddedNumber = Str(dialMod, "otherAddedNumber");
                    reply.DialMod.blotherAddedNumber = reply.DialMod.otherAddedNumber.Length > 0;
                    foreach (XmlElement item in Items(dialMod, "Row"))
                    {
                        StDialModTable row = new StDialModTable();
                        row.locationNo = Int(item, "location");
                        row.numberToRemove = Int(item, "numberToRemove");
                        row.blnumberToRemove = row.numberToRemove > 0;
                        row.addedNumber = Str(item, "addedNumber");
                        row.bladdedNumber = row.addedNumber.Length > 0;
                        reply.DialMod.dialModTable.Add(row);
                    }
                }
                return Reply(functionID, ReplyType.GetCAServerDialModificationReply, reply);
            }
        }

        // missed calls of an extension (from the configuration and the calls that rang unanswered)
        public static ErrorCode GetCAServerMissedCall(string devCallNumber, int functionID, int ascId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckServer(ascId);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (String.IsNullOrEmpty(devCallNumber))
                {
                    devCallNumber = Session(ascId).Extension;
                }
                if (Extension(devCallNumber) == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                // the next page after what this association has read; a short page ends the list
                string readKey = ascId + "/" + devCallNumber;
                int read;
                m_MissedCallsRead.TryGetValue(readKey, out read);
                List<XmlElement> items = ServerItems("MissedCall", devCallNumber);
                read = Math.Min(read, items.Count);
                List<XmlElement> page = items.GetRange(read, Math.Min(MissedCallPage, items.Count - read));
                if (page.Count == MissedCallPage)
                {
                    m_MissedCallsRead[readKey] = read + page.Count;
                }
                else
                {
                    m_MissedCallsRead.Remove(readKey);
                }
                GetCAServerMissedCallResult reply = new GetCAServerMissedCallResult();
                foreach (XmlElement item in page)
                {
                    ServerMissedCall missed = new ServerMissedCall();
                    missed.callerNumber = Str(item, "callerNumber");
                    missed.blcallerNumber = true;
                    missed.callerName = Str(item, "callerName");
                    missed.blcallerName = missed.callerName.Length > 0;
                    missed.callFor = Int(item, "callFor");
                    missed.blcallFor = true;
                    missed.kind = Int(item, "kind");
                    missed.ringingTime = Int(item, "ringing");
                    missed.blringingTime = item.HasAttribute("ringing");
                    DateTime at;
                    DateTime.TryParse(Str(item, "at"), CultureInfo.InvariantCulture, DateTimeStyles.None, out at);
                    missed.connectionStart = TimeOf(at);
                    missed.connectionEnd = TimeOf(at.AddSeconds(missed.ringingTime));
                    XmlElement caller = Extension(missed.callerNumber);
                    missed.memo.additionalData.CallType = caller != null ? CallType.CA_CALL_TYPE_INTERNAL : CallType.CA_CALL_TYPE_UNKOWN;
                    missed.memo.additionalData.callerDeviceNo = caller != null ? Int(caller, "device") : 0;
                    reply.MissedCall.Add(missed);
                }
                return Reply(functionID, ReplyType.GetCAServerMissedCallReply, reply);
            }
        }

        // deletes the missed calls of the association's extension; no answer
        public static ErrorCode CAServerMissedCallDelReq(int asscID)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckServer(asscID);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement server = Item("CAServer");
                m_MissedCallsRead.Remove(asscID + "/" + Session(asscID).Extension);
                foreach (XmlElement item in ServerItems("MissedCall", Session(asscID).Extension))
                {
                    server.RemoveChild(item);
                }
                return ErrorCode.OK;
            }
        }
        #endregion

        #region CA server data of an extension
        public static ErrorCode GetCAServerFunctionList(string orgCallNumber, int functionID, int ascId)
        {
            lock (m_Lock)
            {
                return ReplyAbout(CheckServer(ascId, orgCallNumber), orgCallNumber, functionID, ReplyType.GetCAServerFunctionListReply, delegate(XmlElement ext)
                {
                    GetCAServerFunctionListResult reply = new GetCAServerFunctionListResult();
                    reply.functionList.AddRange(FunctionListOf(orgCallNumber));
                    return reply;
                });
            }
        }

        public static ErrorCode SetCAServerFunctionList(string extNumber, List<CAFunction> lstTemp, int functionID)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckServerData(extNumber, lstTemp);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                m_FunctionLists[extNumber] = new List<CAFunction>(lstTemp);
                return Link(functionID);
            }
        }

        public static ErrorCode GetCAServerFunctionName(string extensionNo, int functionID, int ascId)
        {
            lock (m_Lock)
            {
                return ReplyAbout(CheckServer(ascId, extensionNo), extensionNo, functionID, ReplyType.GetCAServerFunctionNameReply, delegate(XmlElement ext)
                {
                    GetCAServerFunctionNameResult reply = new GetCAServerFunctionNameResult();
                    reply.FunctionName.AddRange(FunctionNamesOf(extensionNo));
                    return reply;
                });
            }
        }

        // names the function of a location
        public static ErrorCode SetCAServerFunctionName(string extensionNo, string functionName, int iLocationNo, int functionID)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(extensionNo);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                List<ServerFunctionName> names = FunctionNamesOf(extensionNo);
                ServerFunctionName name = names.Find(delegate(ServerFunctionName item) { return item.Location == iLocationNo; });
                if (name == null)
                {
                    name = new ServerFunctionName();
                    name.Location = iLocationNo;
                    names.Add(name);
                }
                name.functionName = functionName;
                Link(functionID);
                CAFunction function = new CAFunction();
                function.locationNo = iLocationNo;
                function.functionName = functionName;
                RaiseDataChanged(extensionNo, DataChangedFunctionName, function, null);
                return ErrorCode.OK;
            }
        }

        public static ErrorCode GetCAServerScheduleList(string extNumber, int functionID, int ascId)
        {
            lock (m_Lock)
            {
                return ReplyAbout(CheckServer(ascId, extNumber), extNumber, functionID, ReplyType.GetCAServerScheduleListReply, delegate(XmlElement ext)
                {
                    return SchedulesOf(extNumber);
                });
            }
        }

        public static ErrorCode SetCAServerScheduleList(string extNumber, List<ServerScheduleList> lstTemp, bool blendFunctionName, string endFunctionName, int functionID)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckServerData(extNumber, lstTemp);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                GetCAServerScheduleListResult schedules = new GetCAServerScheduleListResult();
                schedules.ScheduleList.AddRange(lstTemp);
                schedules.blendFunction = blendFunctionName;
                schedules.endFunctionName = endFunctionName;
                m_Schedules[extNumber] = schedules;
                Link(functionID);
                // the clients are asked to read the schedule list again
                Event(EventType.GetScheduleListEvent, null);
                return ErrorCode.OK;
            }
        }

        public static ErrorCode getCAServerLdapInfo(string extensionNo, int functionID, int ascId)
        {
            lock (m_Lock)
            {
                return ReplyAbout(CheckServer(ascId, extensionNo), extensionNo, functionID, ReplyType.GetCAServerLdapInfoReply, delegate(XmlElement ext)
                {
                    LdapInfoListResult reply = new LdapInfoListResult();
                    reply.ldapInfoList.AddRange(LdapInfosOf(extensionNo));
                    return reply;
                });
            }
        }

        public static ErrorCode setCAServerLdapInfoList(string extensionNo, List<LdapInfo> lstTemp, int functionID)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckServerData(extensionNo, lstTemp);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                m_LdapInfos[extensionNo] = new List<LdapInfo>(lstTemp);
                return Link(functionID);
            }
        }

        public static ErrorCode GetExchangeScheduleKeywordResult(string strExtensionNo, int functionID, int ascID)
        {
            lock (m_Lock)
            {
                return ReplyAbout(CheckServer(ascID, strExtensionNo), strExtensionNo, functionID, ReplyType.GetExchangeScheduleKeywordReply, delegate(XmlElement ext)
                {
                    GetExchangeScheduleKeywordResult reply = new GetExchangeScheduleKeywordResult();
                    reply.ExchangeScheduleKeywordList.AddRange(ExchangeKeywordsOf(strExtensionNo));
                    return reply;
                });
            }
        }

        public static ErrorCode SetExchangeScheduleKeyword(string extensionNo, List<SetExchangeScheduleKeyword> lstTemp, int functionID)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckServerData(extensionNo, lstTemp);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                List<ExchangeScheduleKeyword> keywords = new List<ExchangeScheduleKeyword>();
                foreach (SetExchangeScheduleKeyword item in lstTemp)
                {
                    ExchangeScheduleKeyword keyword = new ExchangeScheduleKeyword();
                    keyword.priority = item.priority;
                    keyword.blscheduleKeyword = item.blscheduleKeyword;
                    keyword.scheduleKeyword = item.scheduleKeyword != null ? item.scheduleKeyword.Keyword : null;
                    keyword.bllocationNo = item.bllocationNo;
                    keyword.locationNo = item.locationNo;
                    keywords.Add(keyword);
                }
                m_ExchangeKeywords[extensionNo] = keywords;
                return Link(functionID);
            }
        }

        public static ErrorCode GetCAServerUserProfile(string orgCallNumber, int extAreaType, int functionID, int ascId)
        {
            lock (m_Lock)
            {
                return ReplyAbout(CheckServer(ascId, orgCallNumber), orgCallNumber, functionID, ReplyType.GetCAServerUserProfileReply, UserProfileOf);
            }
        }

        public static ErrorCode SetCAServerUserProfile(string orgCallNumber, GetCAServerUserProfileResult cAUserProfileTemp, int functionID)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckServerData(orgCallNumber, cAUserProfileTemp);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                m_UserProfiles[orgCallNumber] = cAUserProfileTemp;
                Link(functionID);
                RaiseDataChanged(orgCallNumber, DataChangedUserProfile, null, cAUserProfileTemp);
                return ErrorCode.OK;
            }
        }
        #endregion

        #region System data of an extension: wake up, locks, password
        public static ErrorCode GetSystemDataInfoWakeup(string devCallNumber, int functionID, int ascId)
        {
            lock (m_Lock)
            {
                return ReplyAbout(CheckExtension(ascId, devCallNumber), devCallNumber, functionID, ReplyType.GetSystemDataInfoWakeUpReply, WakeUpOf);
            }
        }

        public static ErrorCode SetSystemDataInfoWakeUp(string devCallNumber, GetSystemDataInfoWakeUp infoTemp, int functionID)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(devCallNumber);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement ext = Extension(devCallNumber);
                if (infoTemp == null || infoTemp.hour < 0 || infoTemp.hour > 23 || infoTemp.minute < 0 || infoTemp.minute > 59)
                {
                    return ErrorCode.InvalidParameter;
                }
                XmlElement wakeUp = ChildOf(ext, "WakeUp");
                Put(wakeUp, "time", infoTemp.bltime ? "true" : "false");
                Put(wakeUp, "hour", infoTemp.hour);
                Put(wakeUp, "minute", infoTemp.minute);
                Put(wakeUp, "schedule", infoTemp.schedule);
                return Link(functionID);
            }
        }

        public static ErrorCode GetSystemDataInfoCallLockLog(string devCallNumber, int functionID, int ascId)
        {
            lock (m_Lock)
            {
                return ReplyAbout(CheckExtension(ascId, devCallNumber), devCallNumber, functionID, ReplyType.GetSystemDataInfoCallLockLogReply, CallLogLockOf);
            }
        }

        public static ErrorCode GetSystemDataInfoRemoteLock(string devCallNumber, int functionID, int ascId)
        {
            lock (m_Lock)
            {
                return ReplyAbout(CheckExtension(ascId, devCallNumber), devCallNumber, functionID, ReplyType.GetSystemDataInfoRemoteLockReply, RemoteLockOf);
            }
        }

        public static ErrorCode SetSystemDataInfoRemoteLock(string devCallNumber, int iLock, int functionID)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(devCallNumber);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement ext = Extension(devCallNumber);
                if (iLock != 0 && iLock != 1)
                {
                    return ErrorCode.InvalidParameter;
                }
                Put(ext, "lock", iLock);
                return Link(functionID);
            }
        }

        // clears the extension's password (its CA login then answers Password_notAssigned)
        public static ErrorCode SetSystemDataPasswordClear(string devCallNumber, int functionID)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(devCallNumber);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement ext = Extension(devCallNumber);
                Put(ext, "password", "");
                return Link(functionID);
            }
        }

        // devCallNumber clears the passwords of the target extensions
        public static ErrorCode SetSystemDataPasswordClearList(int functionID, string devCallNumber, List<string> targetDeviceNumber)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                if (Extension(devCallNumber) == null || targetDeviceNumber == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                foreach (string target in targetDeviceNumber)
                {
                    if (Extension(target) == null)
                    {
                        return ErrorCode.NoSuchDevice;
                    }
                }
                foreach (string target in targetDeviceNumber)
                {
                    Put(Extension(target), "password", "");
                }
                return Link(functionID);
            }
        }
        #endregion
    }
}
