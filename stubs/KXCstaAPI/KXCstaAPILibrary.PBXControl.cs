// Stand-in for the vendor library KXCstaAPI (KXCstaAPILibrary), which talks to the PBX / CA server and is not rebuilt:
// the PBX control requests (ClientEngine.APIRequest2.CClientEngPBXControl, CClientEngPCMCAPI): CA login / logout,
// monitors, system data and settings. Instead of asking a PBX they read KXCstaPBX.xml and the in-process state
// (KXCstaAPILibrary.cs), store what Set* requests set, and answer after the request returned.
using System;
using System.Collections.Generic;
using System.Xml;
using ClientEngine.DataStructure;

namespace KXCstaAPI
{
    public static partial class KXCstaAPILibrary
    {
        #region CA session
        // Opens the session of an association when the login is good; the answer is LogInResult with the result code.
        // This PBX holds no CA licence: only the Basic editions, which need none, log in.
        private static ErrorCode LogIn(int reqId, int ascId, string extension, CDataStrucMain.AppTitle appTitle,
                                       string ipAddress, int port, CDataStrucMain.CALoginError resultCode)
        {
            if (resultCode == CDataStrucMain.CALoginError.OK
                && appTitle != CDataStrucMain.AppTitle.CA_Basic && appTitle != CDataStrucMain.AppTitle.ThinClientBasic)
            {
                resultCode = CDataStrucMain.CALoginError.License_notEnough;
            }
            CALoginResult result = new CALoginResult();
            result.resultCode = resultCode;
            result.PbxType = (int)EnumOf<CDataStrucMain.PBXType>(Item("System"), "pbxType");
            Result(reqId, ResultType.LogInResult, result);
            if (resultCode == CDataStrucMain.CALoginError.OK)
            {
                CStubSession session = new CStubSession();
                session.AscId = ascId;
                session.Extension = extension;
                m_Sessions[ascId] = session;
                XmlElement ext = Extension(extension);
                if (ext != null)
                {
                    Put(ext, "caIpAddress", ipAddress);
                    Put(ext, "caPort", port);
                    RaiseCALoginState(extension, ascId);
                }
            }
            return ErrorCode.OK;
        }

        private static void CloseSession(CStubSession session)
        {
            m_Sessions.Remove(session.AscId);
            if (m_Sessions.Count == 0)
            {
                m_MonitoredDevices.Clear();
            }
        }

        public static ErrorCode CALogin(string orgCallNumber, string password, CDataStrucMain.AppTitle appTitle, string ipAddress, int port, int requestId)
        {
            lock (m_Lock)
            {
                CDataStrucMain.CALoginError? resultCode = CheckLogin(orgCallNumber, password);
                if (resultCode == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                return LogIn(requestId, OwnAssociation, orgCallNumber, appTitle, ipAddress, port, resultCode.Value);
            }
        }

        public static ErrorCode CALogout(int requestId, int ascId)
        {
            lock (m_Lock)
            {
                CStubSession session = Session(ascId);
                if (session == null)
                {
                    return ErrorCode.NotLoggedIn;
                }
                CloseSession(session);
                Link(requestId);
                if (Extension(session.Extension) != null)
                {
                    RaiseCALoginState(session.Extension, ascId);
                }
                return ErrorCode.OK;
            }
        }

        // drops the association at once, without an answer
        public static ErrorCode CAAbort(int ascId)
        {
            lock (m_Lock)
            {
                CStubSession session = Session(ascId);
                if (session == null)
                {
                    return ErrorCode.NotLoggedIn;
                }
                CloseSession(session);
                return ErrorCode.OK;
            }
        }

        // CA login state of one extension, or of all when orgCallNumber is empty
        public static ErrorCode GetCALoginState(string orgCallNumber, int requestId, int ascId)
        {
            lock (m_Lock)
            {
                if (Session(ascId) == null)
                {
                    return ErrorCode.NotLoggedIn;
                }
                if (!String.IsNullOrEmpty(orgCallNumber) && Extension(orgCallNumber) == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                GetCALoginStateResult reply = new GetCALoginStateResult();
                foreach (XmlElement ext in Items("Extensions/Extension"))
                {
                    if (String.IsNullOrEmpty(orgCallNumber) || Str(ext, "number") == orgCallNumber)
                    {
                        CALoginState state = new CALoginState();
                        state.kmeExtNumber = Str(ext, "number");
                        state.kmeCaType = CaTypeOf(state.kmeExtNumber);
                        reply.listCALoginState.Add(state);
                    }
                }
                return Reply(requestId, ReplyType.GetCALoginStateReply, reply);
            }
        }

        public static ErrorCode ChangeLoginPassword(string orgCallNumber, string oldPassword, string newPassword, int requestId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(orgCallNumber);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement ext = Extension(orgCallNumber);
                if (Str(ext, "password") != oldPassword)
                {
                    return Refuse(requestId, FailureSecurity, OperationWrongPassword);
                }
                if (String.IsNullOrEmpty(newPassword))
                {
                    return Refuse(requestId, FailureSecurity, OperationPasswordCondition);
                }
                Put(ext, "password", newPassword);
                return Link(requestId);
            }
        }

        public static ErrorCode SetCAIPAddress(string orgCallNumber, string ipAddress, int port, int requestId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(orgCallNumber);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement ext = Extension(orgCallNumber);
                Put(ext, "caIpAddress", ipAddress);
                Put(ext, "caPort", port);
                return Link(requestId);
            }
        }

        // the address the CA of an extension registered (at login or by SetCAIPAddress)
        public static ErrorCode GetCAIPAddress(string targetCallNo, int requestId, int ascId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(ascId, targetCallNo);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement ext = Extension(targetCallNo);
                if (!ext.HasAttribute("caIpAddress"))
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                GetCAIPAddressResult result = new GetCAIPAddressResult();
                result.ipAddress = Str(ext, "caIpAddress");
                result.port = Int(ext, "caPort");
                result.targetCallNo = targetCallNo;
                return Result(requestId, ResultType.GetCAIPAddressResult, result);
            }
        }

        // answers never time out here; the setting is kept
        public static void SetExtraTimeOut(bool bIsExtraTimeOut)
        {
            lock (m_Lock)
            {
                m_ExtraTimeOut = bIsExtraTimeOut;
            }
        }
        #endregion

        #region Monitors
        public static ErrorCode StartCAMonitor(string orgCallNumber, int funcID, int ascId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(ascId, orgCallNumber);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (!m_MonitoredDevices.Contains(orgCallNumber))
                {
                    m_MonitoredDevices.Add(orgCallNumber);
                }
                return Link(funcID);
            }
        }

        public static ErrorCode StartMonitor(string orgCallNumber, int requestId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(orgCallNumber);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (!m_MonitoredDevices.Contains(orgCallNumber))
                {
                    m_MonitoredDevices.Add(orgCallNumber);
                }
                return Link(requestId);
            }
        }

        // stops the device monitors
        public static ErrorCode StopMonitor(int intFuncID)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                m_MonitoredDevices.Clear();
                return Link(intFuncID);
            }
        }
        #endregion

        #region System data
        private static void RaiseSystemDataChanged(CDataStrucMain.SystemDataChangedType changedType, CDataStrucMain.SystemDataType systemData,
                                                   CDataStrucMain.DeviceDatatype deviceData, XmlElement ext)
        {
            SystemDataChangedEvent changed = new SystemDataChangedEvent();
            changed.changedType = changedType;
            changed.systemData = systemData;
            changed.deviceData = deviceData;
            if (ext != null)
            {
                changed.deviceNumber = Int(ext, "device");
                changed.dialingNumber = Str(ext, "number");
            }
            changed.asscID = OwnAssociation;
            Event(EventType.SystemDataChangedEvent, changed);
        }

        public static ErrorCode GetSystemID(int requestId, int ascId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckSession(ascId);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                GetSystemIDResult reply = new GetSystemIDResult();
                reply.systemID = Int(Item("System"), "id");
                return Reply(requestId, ReplyType.GetSystemIDReply, reply);
            }
        }

        public static ErrorCode GetSystemInformation(int requestId)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                XmlElement system = Item("System");
                GetSystemInformationResult reply = new GetSystemInformationResult();
                reply.pbxType = EnumOf<CDataStrucMain.PBXType>(system, "pbxType");
                reply.ctiVersion = Str(system, "ctiVersion");
                reply.regionCode = Str(system, "regionCode");
                reply.rivision = Str(system, "revision");
                reply.softwareVersion = Str(system, "softwareVersion");
                reply.time = TimeOf(DateTime.Now);
                return Reply(requestId, ReplyType.GetSystemInfoReply, reply);
            }
        }

        public static ErrorCode GetTimeService(int tenantNo, int intFuncID, int ascId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckSession(ascId);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement tenant = ItemBy("Tenants/Tenant", "no", tenantNo);
                if (tenant == null)
                {
                    return ErrorCode.InvalidParameter;
                }
                GetTimeServiceResult reply = new GetTimeServiceResult();
                reply.mode = EnumOf<CDataStrucMain.TimeServiceMode>(tenant, "timeService");
                return Reply(intFuncID, ReplyType.GetTimeServiceReply, reply);
            }
        }

        public static ErrorCode SetTimeService(int tenantNo, CDataStrucMain.TimeServiceMode mode, int requestId)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                XmlElement tenant = ItemBy("Tenants/Tenant", "no", tenantNo);
                if (tenant == null || !System.Enum.IsDefined(typeof(CDataStrucMain.TimeServiceMode), mode))
                {
                    return ErrorCode.InvalidParameter;
                }
                Put(tenant, "timeService", mode);
                Link(requestId);
                RaiseSystemDataChanged(CDataStrucMain.SystemDataChangedType.SystemData, CDataStrucMain.SystemDataType.DayNightMode, 0, null);
                return ErrorCode.OK;
            }
        }

        // stores a system speed dial of the tenant of orgCallNumber; empty digits delete it
        public static ErrorCode SetSystemSpeedDial(string orgCallNumber, int serialNumber, string registeredDigits, CDataStrucMain.CharacterType characterType, string speedDialName, int requestId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(orgCallNumber);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement ext = Extension(orgCallNumber);
                XmlElement tenant = ItemBy("Tenants/Tenant", "no", Int(ext, "tenant"));
                if (tenant == null || serialNumber < 0 || (!String.IsNullOrEmpty(registeredDigits) && !IsDialString(registeredDigits)))
                {
                    return ErrorCode.InvalidParameter;
                }
                foreach (XmlElement old in Items(tenant, "SpeedDial"))
                {
                    if (Int(old, "serial") == serialNumber)
                    {
                        tenant.RemoveChild(old);
                    }
                }
                if (!String.IsNullOrEmpty(registeredDigits))
                {
                    XmlElement speedDial = AddChild(tenant, "SpeedDial");
                    Put(speedDial, "serial", serialNumber);
                    Put(speedDial, "digits", registeredDigits);
                    Put(speedDial, "name", speedDialName);
                    Put(speedDial, "characterType", characterType);
                }
                XmlElement system = Item("System");
                Put(system, "speedDialRevision", Int(system, "speedDialRevision") + 1);
                Link(requestId);
                RaiseSystemDataChanged(CDataStrucMain.SystemDataChangedType.SystemData, CDataStrucMain.SystemDataType.SpeedDial, 0, null);
                Event(EventType.SpeedDialChangeEvent, null);
                return ErrorCode.OK;
            }
        }

        public static ErrorCode GetAllTenantSpeedDialRevision(int intFuncID, int ascId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckSession(ascId);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                GetSystemSpeedDialRevisionResult result = new GetSystemSpeedDialRevisionResult();
                result.revision = Str(Item("System"), "speedDialRevision");
                return Result(intFuncID, ResultType.GetALLTenantSpeedDialrevisionResult, result);
            }
        }

        public static ErrorCode GetSystemDataInfoPBXNumber(int intFuncID, int server)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckSession(server);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                GetPBXNumberResult reply = new GetPBXNumberResult();
                reply.pbxNumber = Str(Item("System"), "pbxNumber");
                return Reply(intFuncID, ReplyType.GetPbxNumberReply, reply);
            }
        }

        // the stand-in PBX holds no licence: enhanced features are not available
        public static ErrorCode GetCAServerLicenseInfo(int funcID, int server)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckSession(server);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                GetCAServerLicenseInfoListResult reply = new GetCAServerLicenseInfoListResult();
                reply.enhancedFeatureAvailable = false;
                return Reply(funcID, ReplyType.GetCAServerLicenseInfoReply, reply);
            }
        }

        public static ErrorCode GetSystemDataInfoCentralizedVM(int intFuncID, int server)
        {
            lock (m_Lock)
            {
                GetCentralizedVMListResult reply = new GetCentralizedVMListResult();
                return ReplyEach(CheckSession(server), intFuncID, ReplyType.GetCentralizedVMListReply, reply, "CentralizedVMs/CentralizedVM", delegate(XmlElement item)
                {
                    CentralizedVMList vm = new CentralizedVMList();
                    vm.device = Str(item, "device");
                    vm.vmName = Str(item, "name");
                    reply.centralizedVMList.Add(vm);
                });
            }
        }
        #endregion

        #region Extension data: COS, absent message, forward / DND, location, SXDP
        public static ErrorCode GetSystemDataInfoCOS(string extNumber, int intFuncID, int ascId)
        {
            lock (m_Lock)
            {
                return ReplyAbout(CheckExtension(ascId, extNumber), extNumber, intFuncID, ReplyType.GetSystemDataInfoCOSReply, delegate(XmlElement ext)
                {
                    GetSystemDataInfoCOSResult reply = new GetSystemDataInfoCOSResult();
                    reply.iCOSLevel = Int(ext, "cos");
                    return reply;
                });
            }
        }

        public static ErrorCode GetSystemDataInfoCOSSetting(int intFuncID, int server)
        {
            lock (m_Lock)
            {
                GetCOSSettingListResult reply = new GetCOSSettingListResult();
                return ReplyEach(CheckSession(server), intFuncID, ReplyType.GetCOSSettingListReply, reply, "COSSettings/COS", delegate(XmlElement item)
                {
                    COSSettingList cos = new COSSettingList();
                    cos.cosNo = Int(item, "no");
                    cos.busyOverrideEnabled = Bool(item, "busyOverride");
                    cos.managerEnabled = Bool(item, "manager");
                    cos.broadCastingOperationEnabled = Bool(item, "broadcast");
                    cos.callMonitorEnabled = Bool(item, "callMonitor");
                    cos.dndOverrideEnabled = Bool(item, "dndOverride");
                    cos.timeServiceSwitchEnabled = Bool(item, "timeService");
                    cos.remoteOperationEnabled = Bool(item, "remoteOperation");
                    cos.chatEnabled = Bool(item, "chat");
                    cos.CAICDGroupLogOutEnabled = Bool(item, "icdLogout");
                    reply.cosSettingList.Add(cos);
                });
            }
        }

        public static ErrorCode SetAbsentMessage(string orgCallNumber, CDataStrucMain.CharacterType characterType, string absentMeesage, int intFuncID, int umPresenceNo)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(orgCallNumber);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement ext = Extension(orgCallNumber);
                XmlElement absent = ChildOf(ext, "AbsentMessage");
                Put(absent, "text", absentMeesage);
                Put(absent, "characterType", characterType);
                Put(absent, "umPresenceNo", umPresenceNo);
                Link(intFuncID);
                AbsentMessageEvent changed = new AbsentMessageEvent();
                changed.ExtensionNumber = orgCallNumber;
                changed.AbsentMessage = absentMeesage;
                changed.umPresenceNo = umPresenceNo;
                changed.ascId = OwnAssociation;
                Event(EventType.AbsentMessageEvent, changed);
                return ErrorCode.OK;
            }
        }

        public static ErrorCode SetFwdDnd(string orgCallNumber, CDataStrucMain.IntFwdDNDType intFwdType, string intFwdDiallingNumber, bool intActivateFwd,
                                          CDataStrucMain.ExtFwdDNDType extFwdType, string extFwdDiallingNumber, bool extActivateFwd, int requestId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(orgCallNumber);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement ext = Extension(orgCallNumber);
                XmlElement fwdDnd = ChildOf(ext, "FwdDnd");
                Put(fwdDnd, "intType", intFwdType);
                Put(fwdDnd, "intNumber", intFwdDiallingNumber);
                Put(fwdDnd, "intOn", intActivateFwd ? "true" : "false");
                Put(fwdDnd, "extType", extFwdType);
                Put(fwdDnd, "extNumber", extFwdDiallingNumber);
                Put(fwdDnd, "extOn", extActivateFwd ? "true" : "false");
                Link(requestId);
                RaiseSystemDataChanged(CDataStrucMain.SystemDataChangedType.DeviceData, 0, CDataStrucMain.DeviceDatatype.ForwardDND, ext);
                return ErrorCode.OK;
            }
        }

        public static ErrorCode GetDeviceLocation(string strExtensionNo, int intFuncID, int ascID)
        {
            lock (m_Lock)
            {
                return ReplyAbout(CheckExtension(ascID, strExtensionNo), strExtensionNo, intFuncID, ReplyType.GetDeviceLocationReply, delegate(XmlElement ext)
                {
                    GetDeviceLocationResult reply = new GetDeviceLocationResult();
                    reply.locationID = Int(ext, "location");
                    return reply;
                });
            }
        }

        public static ErrorCode GetSystemDataInfoSxdpMaster(string strExtensionNo, int intFuncID, int ascID)
        {
            lock (m_Lock)
            {
                return ReplyAbout(CheckExtension(ascID, strExtensionNo), strExtensionNo, intFuncID, ReplyType.GetSystemDataSxdpMasterReply, delegate(XmlElement ext)
                {
                    GetSystemDataInfoSxdpMasterResult reply = new GetSystemDataInfoSxdpMasterResult();
                    reply.SxdpMasterExtension = Str(ext, "sxdpMaster");
                    return reply;
                });
            }
        }

        public static ErrorCode GetAllSxdpMaster(int intFuncID, int ascID)
        {
            lock (m_Lock)
            {
                GetAllSxdpMasterListResult reply = new GetAllSxdpMasterListResult();
                return ReplyEach(CheckSession(ascID), intFuncID, ReplyType.GetAllSxdpReply, reply, "Extensions/Extension", delegate(XmlElement ext)
                {
                    if (ext.HasAttribute("sxdpMaster"))
                    {
                        GetAllSxdpMasterResult sxdp = new GetAllSxdpMasterResult();
                        sxdp.extensionNumber = Str(ext, "number");
                        sxdp.SxdpMasterExtension = Str(ext, "sxdpMaster");
                        reply.SxdpMasterList.Add(sxdp);
                    }
                });
            }
        }
        #endregion

        #region ICD supervisor report
        // counts of an ICD group since its report was last reset
        public static ErrorCode GetSupervisorReport(string icdGroupDialNumber, int requestId)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                XmlElement group = ItemBy("IncomingGroups/IncomingGroup", "number", icdGroupDialNumber);
                if (group == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                if (!group.HasAttribute("reportStart"))
                {
                    Put(group, "reportStart", m_Started.ToString("o"));
                }
                GetSupervisorReportResult result = new GetSupervisorReportResult();
                result.group = icdGroupDialNumber;
                result.startTime = TimeOf(DateTime.Parse(Str(group, "reportStart"), null, System.Globalization.DateTimeStyles.RoundtripKind));
                result.totalCall = Int(group, "totalCall");
                result.totalLostCalls = Int(group, "totalLostCalls");
                result.totalOverflow = Int(group, "totalOverflow");
                result.averageAnswerTime = Int(group, "averageAnswerTime");
                return Result(requestId, ResultType.GetSupervisorReportResult, result);
            }
        }

        private static readonly DateTime m_Started = DateTime.Now;
        #endregion

        #region Conference groups
        private static readonly List<string> m_MonitoredConfGroups = new List<string>();
        private static string m_ConfGroupFunctionLock;
        private static List<ConfGroupFunction> m_ConfGroupFunctions = new List<ConfGroupFunction>();

        // a conference group is occupied while a call has it as a party
        private static bool IsOccupied(XmlElement group)
        {
            foreach (CStubCall call in m_Calls.Values)
            {
                if (PartyOf(call, Str(group, "number")) != null)
                {
                    return true;
                }
            }
            return false;
        }

        public static ErrorCode StartConfGroupMonitorReq(int intFuncID, string deviceNumber)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                if (ItemBy("ConfGroups/ConfGroup", "number", deviceNumber) == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                if (!m_MonitoredConfGroups.Contains(deviceNumber))
                {
                    m_MonitoredConfGroups.Add(deviceNumber);
                }
                return Link(intFuncID);
            }
        }

        public static ErrorCode StopConfGroupMonitorReq(int intFuncID, string deviceNumber)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                if (ItemBy("ConfGroups/ConfGroup", "number", deviceNumber) == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                if (!m_MonitoredConfGroups.Remove(deviceNumber))
                {
                    return Refuse(intFuncID, FailureOperation, OperationInvalidState);
                }
                return Link(intFuncID);
            }
        }

        public static ErrorCode GetConfGroupCallModeReq(int intFuncID)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                GetConfGroupCallModeResult result = new GetConfGroupCallModeResult();
                result.Mode = (int)EnumOf<CDataStrucMain.GroupCallMode>(Item("System"), "confCallMode");
                return Result(intFuncID, ResultType.GetConfGroupCallModeResult, result);
            }
        }

        // the conference group GroupNo, or all of them for GroupNo 0
        public static ErrorCode GetConfGroupReq(int intFuncID, int GroupNo)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                GetConfGroupListResult reply = new GetConfGroupListResult();
                foreach (XmlElement group in Items("ConfGroups/ConfGroup"))
                {
                    if (GroupNo == 0 || Int(group, "no") == GroupNo)
                    {
                        ConfGroupList item = new ConfGroupList();
                        item.GroupNo = Int(group, "no");
                        item.GroupName = Str(group, "name");
                        item.DialingNumber = Str(group, "number");
                        item.GroupMode = (int)EnumOf<CDataStrucMain.GroupCallMode>(group, "mode");
                        item.Status = (int)(IsOccupied(group) ? CDataStrucMain.ConfGroupStatus.Occupied : CDataStrucMain.ConfGroupStatus.Free);
                        foreach (CStubSession session in m_Sessions.Values)
                        {
                            foreach (CStubCall call in CallsOf(session.Extension))
                            {
                                item.Originator |= call.Calling == session.Extension && PartyOf(call, item.DialingNumber) != null;
                            }
                        }
                        reply.ConfGroupList.Add(item);
                    }
                }
                if (GroupNo != 0 && reply.ConfGroupList.Count == 0)
                {
                    return ErrorCode.InvalidParameter;
                }
                return Reply(intFuncID, ReplyType.GetConfGroupListReply, reply);
            }
        }

        public static ErrorCode GetConfGroupMembersReq(int intFuncID, int GroupNo)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                XmlElement group = ItemBy("ConfGroups/ConfGroup", "no", GroupNo);
                if (group == null)
                {
                    return ErrorCode.InvalidParameter;
                }
                GetConfGroupMemberListResult reply = new GetConfGroupMemberListResult();
                foreach (XmlElement member in Items(group, "Member"))
                {
                    ConfGroupMemberList item = new ConfGroupMemberList();
                    item.GroupNo = GroupNo;
                    item.Location = Int(member, "location");
                    item.DialingNumber = Str(member, "number");
                    reply.ConfGroupMemberList.Add(item);
                }
                return Reply(intFuncID, ReplyType.GetConfGroupMemberListReply, reply);
            }
        }

        // the devices in a call with the conference group, with their flow status
        public static ErrorCode GetConfGroupAttendeesReq(int intFuncID, int GroupNo)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                XmlElement group = ItemBy("ConfGroups/ConfGroup", "no", GroupNo);
                if (group == null)
                {
                    return ErrorCode.InvalidParameter;
                }
                GetConfGroupAttendeeListResult reply = new GetConfGroupAttendeeListResult();
                foreach (CStubCall call in m_Calls.Values)
                {
                    CStubParty groupParty = PartyOf(call, Str(group, "number"));
                    if (groupParty == null)
                    {
                        continue;
                    }
                    foreach (CStubParty attendee in OthersOf(call, groupParty))
                    {
                        ConfGroupAttendeeList item = new ConfGroupAttendeeList();
                        item.GroupNo = GroupNo;
                        item.DialingNumber = attendee.Number;
                        item.CallID = call.CallID;
                        foreach (XmlElement member in Items(group, "Member"))
                        {
                            item.blMember |= Str(member, "number") == attendee.Number;
                        }
                        item.memberType = (int)CDataStrucMain.ConfAttendeeMemberType.MemberAndFlow;
                        foreach (XmlElement flow in Items(group, "Flow"))
                        {
                            if (Str(flow, "callID") == call.CallID)
                            {
                                item.groupFlowStatus = Int(flow, "status");
                            }
                        }
                        reply.listConfGroupAttendeeList.Add(item);
                    }
                }
                return Reply(intFuncID, ReplyType.GetConfGroupAttendeeListReply, reply);
            }
        }

        public static ErrorCode SetConfGroupFlowStatus(int intFuncID, int GroupNo, string CallID, int flowStatus)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                XmlElement group = ItemBy("ConfGroups/ConfGroup", "no", GroupNo);
                if (group == null || !System.Enum.IsDefined(typeof(CDataStrucMain.ConfFlowStatus), flowStatus))
                {
                    return ErrorCode.InvalidParameter;
                }
                if (CallOf(CallID) == null)
                {
                    return ErrorCode.NoSuchCall;
                }
                XmlElement flow = null;
                foreach (XmlElement old in Items(group, "Flow"))
                {
                    if (Str(old, "callID") == CallID)
                    {
                        flow = old;
                    }
                }
                if (flow == null)
                {
                    flow = AddChild(group, "Flow");
                    Put(flow, "callID", CallID);
                }
                Put(flow, "status", flowStatus);
                Link(intFuncID);
                ConfGroupFlowStatusEvent changed = new ConfGroupFlowStatusEvent();
                changed.confGroupNo = GroupNo;
                changed.deviceNumber = Str(group, "number");
                changed.callID = CallID;
                changed.flowStatus = flowStatus;
                Event(EventType.ConfGroupFlowEvent, changed);
                return ErrorCode.OK;
            }
        }

        // The function keys of conference groups for lockDeviceNumber; the data stays locked by that device
        // until CancelSetConfGroupFunctionList.
        public static ErrorCode SetConfGroupFunctionList(int intFuncID, string lockDeviceNumber, List<ConfGroupFunction> lstDataConfGroupFunction)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(lockDeviceNumber);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (lstDataConfGroupFunction == null)
                {
                    return ErrorCode.InvalidParameter;
                }
                if (m_ConfGroupFunctionLock != null && m_ConfGroupFunctionLock != lockDeviceNumber)
                {
                    return Refuse(intFuncID, FailureOperation, OperationInvalidState);
                }
                m_ConfGroupFunctionLock = lockDeviceNumber;
                m_ConfGroupFunctions = new List<ConfGroupFunction>(lstDataConfGroupFunction);
                return Link(intFuncID);
            }
        }

        public static void CancelSetConfGroupFunctionList()
        {
            lock (m_Lock)
            {
                m_ConfGroupFunctionLock = null;
            }
        }
        #endregion

        #region Maintenance console (PCMC)
        // Reads the COS manager setting through the PBX maintenance console: answered at once, not by callback.
        public static CDataStrucMain.PCMCIF_COSMANAGER_RESULT GetCOSManagerSetting(string PBXIP, int iPCMCPort, string pcmcPassword, int iCosNumber, int pbxType, int iRequestId)
        {
            lock (m_Lock)
            {
                XmlElement system = Item("System");
                if (pcmcPassword != Str(system, "pcmcPassword"))
                {
                    return CDataStrucMain.PCMCIF_COSMANAGER_RESULT.CONNECTION_ERROR;
                }
                XmlElement cos = ItemBy("COSSettings/COS", "no", iCosNumber);
                if (cos == null || pbxType != (int)EnumOf<CDataStrucMain.PBXType>(system, "pbxType"))
                {
                    return CDataStrucMain.PCMCIF_COSMANAGER_RESULT.PARAM_ERROR;
                }
                return Bool(cos, "manager") ? CDataStrucMain.PCMCIF_COSMANAGER_RESULT.MANAGER_ENABLE : CDataStrucMain.PCMCIF_COSMANAGER_RESULT.MANAGER_DISABLE;
            }
        }
        #endregion
    }
}
