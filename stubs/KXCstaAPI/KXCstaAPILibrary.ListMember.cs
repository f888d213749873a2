// Stand-in for the vendor library KXCstaAPI (KXCstaAPILibrary), which talks to the PBX / CA server and is not rebuilt:
// the list requests (ClientEngine.APIRequest2.CClientEngGetListMember). Instead of asking a PBX they read the groups,
// devices and extension data of KXCstaPBX.xml (as changed in memory by Set* requests) and answer each request, after
// it returned, by its linked reply.
using System;
using System.Collections.Generic;
using System.Xml;
using ClientEngine.DataStructure;

namespace KXCstaAPI
{
    public static partial class KXCstaAPILibrary
    {
        #region Extension data builders (also used by the CA server requests)
        private static GetAbsentMessageResult AbsentMessageOf(XmlElement ext)
        {
            GetAbsentMessageResult absent = new GetAbsentMessageResult();
            absent.extNumber = Str(ext, "number");
            XmlElement stored = ext["AbsentMessage"];
            if (stored != null)
            {
                absent.absentMessage = Str(stored, "text");
                absent.umPresenceNo = Int(stored, "umPresenceNo");
            }
            return absent;
        }

        private static GetFwdDndResult FwdDndOf(XmlElement ext)
        {
            GetFwdDndResult fwdDnd = new GetFwdDndResult();
            fwdDnd.extNumber = Str(ext, "number");
            fwdDnd.intType = CDataStrucMain.IntFwdDNDType.NoData;
            fwdDnd.extType = CDataStrucMain.ExtFwdDNDType.NoData;
            XmlElement stored = ext["FwdDnd"];
            if (stored != null)
            {
                fwdDnd.intType = EnumOf<CDataStrucMain.IntFwdDNDType>(stored, "intType");
                fwdDnd.intFwdDiallingNo = Str(stored, "intNumber");
                fwdDnd.intFwdStatus = Bool(stored, "intOn");
                fwdDnd.extType = EnumOf<CDataStrucMain.ExtFwdDNDType>(stored, "extType");
                fwdDnd.extFwdDiallingNo = Str(stored, "extNumber");
                fwdDnd.extFwdStatus = Bool(stored, "extOn");
            }
            return fwdDnd;
        }

        private static GetSystemDataInfoWakeUp WakeUpOf(XmlElement ext)
        {
            GetSystemDataInfoWakeUp wakeUp = new GetSystemDataInfoWakeUp();
            wakeUp.extNumber = Str(ext, "number");
            XmlElement stored = ext["WakeUp"];
            if (stored != null)
            {
                wakeUp.bltime = Bool(stored, "time");
                wakeUp.hour = (short)Int(stored, "hour");
                wakeUp.minute = (short)Int(stored, "minute");
                wakeUp.schedule = Int(stored, "schedule");
            }
            return wakeUp;
        }

        private static GetSystemDataInfoCallLockLog CallLogLockOf(XmlElement ext)
        {
            GetSystemDataInfoCallLockLog callLogLock = new GetSystemDataInfoCallLockLog();
            callLogLock.extNumber = Str(ext, "number");
            callLogLock.iLock = ext.HasAttribute("callLogLock") ? Int(ext, "callLogLock") : 1;  // 0 = locked, as the engine reads it
            return callLogLock;
        }

        private static GetSystemDataInfoRemoteLock RemoteLockOf(XmlElement ext)
        {
            GetSystemDataInfoRemoteLock remoteLock = new GetSystemDataInfoRemoteLock();
            remoteLock.extNumber = Str(ext, "number");
            remoteLock.iLock = ext.HasAttribute("lock") ? Int(ext, "lock") : 1;
            return remoteLock;
        }

        private static List<MessageWaiting> MessageWaitingOf(XmlElement ext)
        {
            List<MessageWaiting> list = new List<MessageWaiting>();
            foreach (XmlElement stored in Items(ext, "MessageWaiting"))
            {
                MessageWaiting messageWaiting = new MessageWaiting();
                messageWaiting.diallingNumber = Str(stored, "from");
                list.Add(messageWaiting);
            }
            return list;
        }

        // speed dials of a tenant with serial numbers from startSerialNo on, at most getNumber of them, by serial number;
        // every tenant 1..MAX_TENANT_NO has a table (empty when the data holds none), another tenant number is refused
        private static ErrorCode SpeedDials(int startSerialNo, int getNumber, int tenantNo, int iReqId)
        {
            if (startSerialNo < 0 || getNumber <= 0)
            {
                return ErrorCode.InvalidParameter;
            }
            if (tenantNo < 1 || tenantNo > CDataStrucMain.MAX_TENANT_NO)
            {
                return Refuse(iReqId, FailureOperation, OperationGeneric);
            }
            GetSystemSpeedDialResult reply = new GetSystemSpeedDialResult();
            XmlElement tenant = ItemBy("Tenants/Tenant", "no", tenantNo);
            foreach (XmlElement stored in tenant != null ? Items(tenant, "SpeedDial") : new List<XmlElement>())
            {
                int serial = Int(stored, "serial");
                if (serial >= startSerialNo && serial < startSerialNo + getNumber)
                {
                    SystemSpeedDial speedDial = new SystemSpeedDial();
                    speedDial.serialNumber = serial;
                    speedDial.registeredDigits = Str(stored, "digits");
                    speedDial.speedDialName = Str(stored, "name");
                    reply.listSystemSpeedDial.Add(speedDial);
                }
            }
            reply.listSystemSpeedDial.Sort((a, b) => a.serialNumber.CompareTo(b.serialNumber));
            return Reply(iReqId, ReplyType.GetSystemSpeedDialReply, reply);
        }
        #endregion

        #region System lists
        public static ErrorCode GetFeatureList(int funcID, int ascId)
        {
            lock (m_Lock)
            {
                GetFeatureListResult reply = new GetFeatureListResult();
                return ReplyEach(CheckSession(ascId), funcID, ReplyType.GetFeatureListReply, reply, "Features/Feature", delegate(XmlElement item)
                {
                    FeatureList feature = new FeatureList();
                    feature.featureNo = Int(item, "no");
                    feature.featureDigits = Str(item, "digits");
                    feature.flg = Bool(item, "on");
                    reply.listFeatureList.Add(feature);
                });
            }
        }

        // system speed dials of the tenant of the logged-in extension
        public static ErrorCode GetSystemSpeedDial(int startSerialNo, int getNumber, int iReqId)
        {
            lock (m_Lock)
            {
                CStubSession session = Session(OwnAssociation);
                if (session == null)
                {
                    foreach (CStubSession other in m_Sessions.Values)
                    {
                        session = other;
                    }
                }
                if (session == null)
                {
                    return ErrorCode.NotLoggedIn;
                }
                XmlElement ext = Extension(session.Extension);
                return SpeedDials(startSerialNo, getNumber, ext != null ? Int(ext, "tenant") : 1, iReqId);
            }
        }

        public static ErrorCode GetSystemSpeedDialWithTenantNo(int startSerialNo, int getNumber, int tenantNo, int iReqId)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                return SpeedDials(startSerialNo, getNumber, tenantNo, iReqId);
            }
        }

        public static ErrorCode GetTrunkGroupList(int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                GetTrunkGroupListResult reply = new GetTrunkGroupListResult();
                return ReplyEach(CheckSession(ascId), iReqId, ReplyType.GetTrunkGroupListReply, reply, "TrunkGroups/TrunkGroup", delegate(XmlElement item)
                {
                    TrunkGroupList group = new TrunkGroupList();
                    group.trunkGroupNo = Int(item, "no");
                    group.trunkGroupName = Str(item, "name");
                    group.tenantNo = Int(item, "tenant");
                    reply.listTrunkGroupList.Add(group);
                });
            }
        }

        public static ErrorCode GetTrunkGroupMember(int trunkGroupNo, int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckSession(ascId);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement group = ItemBy("TrunkGroups/TrunkGroup", "no", trunkGroupNo);
                if (group == null)
                {
                    return ErrorCode.InvalidParameter;
                }
                GetTrunkGroupMemberResult reply = new GetTrunkGroupMemberResult();
                foreach (XmlElement item in Items(group, "Member"))
                {
                    TrunkGroupMember member = new TrunkGroupMember();
                    member.trunkGroupNo = trunkGroupNo;
                    member.coNo = Str(item, "coNo");
                    member.deviceNumber = Int(item, "device");
                    member.memberName = Str(item, "name");
                    reply.listTrunkGroupMember.Add(member);
                }
                return Reply(iReqId, ReplyType.GetTrunkGroupMemberReply, reply);
            }
        }

        public static ErrorCode GetExtensionGroupList(int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                GetExtensionGroupListResult reply = new GetExtensionGroupListResult();
                return ReplyEach(CheckSession(ascId), iReqId, ReplyType.GetExtensionGroupListReply, reply, "ExtensionGroups/ExtensionGroup", delegate(XmlElement item)
                {
                    ExtensionGroupList group = new ExtensionGroupList();
                    group.extGroupNo = Int(item, "no");
                    group.extGroupName = Str(item, "name");
                    group.tenantNo = Int(item, "tenant");
                    reply.listExtensionGroupList.Add(group);
                });
            }
        }

        // the extensions whose extension group is extGroupNo
        public static ErrorCode GetExtensionGroupMember(int extGroupNo, int funcID, int ascId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckSession(ascId);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                if (ItemBy("ExtensionGroups/ExtensionGroup", "no", extGroupNo) == null)
                {
                    return ErrorCode.InvalidParameter;
                }
                GetExtensionGroupMemberResult reply = new GetExtensionGroupMemberResult();
                foreach (XmlElement ext in Items("Extensions/Extension"))
                {
                    if (Int(ext, "extGroup") == extGroupNo)
                    {
                        ExtensionGroupMember member = new ExtensionGroupMember();
                        member.extGroupNo = extGroupNo;
                        member.deviceNo = Int(ext, "device");
                        member.deviceNumber = Str(ext, "number");
                        member.memberName = Str(ext, "name");
                        member.numberOfBch = Int(ext, "bChannels");
                        member.psNo = Str(ext, "psNo");
                        reply.listExtensionGroupMemberList.Add(member);
                    }
                }
                return Reply(funcID, ReplyType.GetExtensionGroupMemberReply, reply);
            }
        }

        public static ErrorCode GetIncomingGroupList(int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                GetIncomingGroupListResult reply = new GetIncomingGroupListResult();
                return ReplyEach(CheckSession(ascId), iReqId, ReplyType.GetIncomingGroupListReply, reply, "IncomingGroups/IncomingGroup", delegate(XmlElement item)
                {
                    IncomingGroupList group = new IncomingGroupList();
                    group.incomingGroupNo = Int(item, "no");
                    group.groupDeviceNumber = Int(item, "device");
                    group.extNumber = Str(item, "number");
                    group.incomingGroupName = Str(item, "name");
                    group.groupType = Int(item, "type");
                    group.acdMode = Str(item, "acdMode").Length > 0 ? Str(item, "acdMode")[0] : ' ';
                    reply.listIncomingGroupList.Add(group);
                });
            }
        }

        // members of the incoming group with the device number incomingGroupDevNo
        public static ErrorCode GetIncomingGroupMember(int incomingGroupDevNo, int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckSession(ascId);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement group = ItemBy("IncomingGroups/IncomingGroup", "device", incomingGroupDevNo);
                if (group == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                GetIncomingGroupMemberResult reply = new GetIncomingGroupMemberResult();
                foreach (XmlElement item in Items(group, "Member"))
                {
                    IncomingGroupMember member = new IncomingGroupMember();
                    member.extNumber = Str(item, "number");
                    member.groupDeviceNumber = Str(group, "device");
                    reply.listIncomingGroupMember.Add(member);
                }
                return Reply(iReqId, ReplyType.GetIncomingGroupMemberReply, reply);
            }
        }

        public static ErrorCode GetICDGroupLoginLogoutState(string icdGroupDialNumber, int iReqId)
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
                GetICDGroupLoginLogoutStateResult reply = new GetICDGroupLoginLogoutStateResult();
                foreach (XmlElement item in Items(group, "Member"))
                {
                    ICDGroupLoginLogoutState state = new ICDGroupLoginLogoutState();
                    state.extNumber = Str(item, "number");
                    state.loginState = Bool(item, "loggedIn");
                    reply.listICDGroupLoginLogoutState.Add(state);
                }
                return Reply(iReqId, ReplyType.GetICDLoginLogoutStateReply, reply);
            }
        }

        public static ErrorCode GetVMGroupList(int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                GetVMGroupListResult reply = new GetVMGroupListResult();
                return ReplyEach(CheckSession(ascId), iReqId, ReplyType.GetVMGroupListReply, reply, "VMGroups/VMGroup", delegate(XmlElement item)
                {
                    VMGroupList group = new VMGroupList();
                    group.diallingNumber = Str(item, "number");
                    group.memberName = Str(item, "name");
                    group.vmType = Int(item, "type");
                    reply.listVMGroupList.Add(group);
                });
            }
        }

        public static ErrorCode GetVMGroupMember(string vmGroupDialNo, int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckSession(ascId);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement group = ItemBy("VMGroups/VMGroup", "number", vmGroupDialNo);
                if (group == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                GetVMGroupMemberResult reply = new GetVMGroupMemberResult();
                foreach (XmlElement item in Items(group, "Member"))
                {
                    VMGroupMember member = new VMGroupMember();
                    member.dialingNumber = Str(item, "number");
                    member.grpDiallingNumber = vmGroupDialNo;
                    reply.listVMGroupMember.Add(member);
                }
                return Reply(iReqId, ReplyType.GetVMGroupMemberReply, reply);
            }
        }

        public static ErrorCode GetUMGroupList(int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                GetUMGroupListResult reply = new GetUMGroupListResult();
                return ReplyEach(CheckSession(ascId), iReqId, ReplyType.GetUmGroupListReply, reply, "UMGroups/UMGroup", delegate(XmlElement item)
                {
                    UMGroup group = new UMGroup();
                    group.diallingNumber = Str(item, "number");
                    group.memberName = Str(item, "name");
                    reply.listUmGroupList.Add(group);
                });
            }
        }

        public static ErrorCode GetUMGroupMember(string umGroupDialNo, int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckSession(ascId);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement group = ItemBy("UMGroups/UMGroup", "number", umGroupDialNo);
                if (group == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                GetUMGroupMemberResult reply = new GetUMGroupMemberResult();
                foreach (XmlElement item in Items(group, "Member"))
                {
                    UMGroupMember member = new UMGroupMember();
                    member.dialingNumber = Str(item, "number");
                    member.grpDiallingNumber = umGroupDialNo;
                    reply.listUMGroupMember.Add(member);
                }
                return Reply(iReqId, ReplyType.GetUmGroupMemberListReply, reply);
            }
        }

        public static ErrorCode GetBroadcastGroupList(int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                GetBroadcastGroupListResult reply = new GetBroadcastGroupListResult();
                return ReplyEach(CheckSession(ascId), iReqId, ReplyType.GetBroadcastGroupListReply, reply, "BroadcastGroups/BroadcastGroup", delegate(XmlElement item)
                {
                    BroadcastGroupList group = new BroadcastGroupList();
                    group.broadcastGroupNo = Int(item, "no");
                    group.broadcastGroupName = Str(item, "name");
                    reply.listBroadcastGroupList.Add(group);
                });
            }
        }

        public static ErrorCode GetBroadcastGroupMember(int broadcastGroupNo, int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckSession(ascId);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                XmlElement group = ItemBy("BroadcastGroups/BroadcastGroup", "no", broadcastGroupNo);
                if (group == null)
                {
                    return ErrorCode.InvalidParameter;
                }
                GetBroadcastGroupMemberResult reply = new GetBroadcastGroupMemberResult();
                foreach (XmlElement item in Items(group, "Member"))
                {
                    BroadcastGroupMember member = new BroadcastGroupMember();
                    member.groupNo = broadcastGroupNo;
                    member.dialingNumber = Str(item, "number");
                    reply.listBroadcastGroupMember.Add(member);
                }
                return Reply(iReqId, ReplyType.GetBroadcastGroupMemberReply, reply);
            }
        }
        #endregion

        #region Devices
        public static ErrorCode GetDoorphoneList(int funcID, int ascId)
        {
            lock (m_Lock)
            {
                GetDoorphoneListResult reply = new GetDoorphoneListResult();
                return ReplyEach(CheckSession(ascId), funcID, ReplyType.GetDoorphoneListReply, reply, "Doorphones/Doorphone", delegate(XmlElement item)
                {
                    DoorphoneList doorphone = new DoorphoneList();
                    doorphone.deviceNumber = Int(item, "device");
                    doorphone.doorPhoneNo = Str(item, "number");
                    doorphone.memberName = Str(item, "name");
                    reply.listDoorphoneList.Add(doorphone);
                });
            }
        }

        public static ErrorCode GetExternalSensorList(int funcID, int ascId)
        {
            lock (m_Lock)
            {
                GetExternalSensorListResult reply = new GetExternalSensorListResult();
                return ReplyEach(CheckSession(ascId), funcID, ReplyType.GetExternalSensorListReply, reply, "Sensors/Sensor", delegate(XmlElement item)
                {
                    ExternalSensorList sensor = new ExternalSensorList();
                    sensor.deviceNumber = Int(item, "device");
                    sensor.sensorNo = Str(item, "number");
                    sensor.memberName = Str(item, "name");
                    reply.listExternalSensorList.Add(sensor);
                });
            }
        }

        public static ErrorCode GetSVMList(int funcID, int ascId)
        {
            lock (m_Lock)
            {
                GetSVMListResult reply = new GetSVMListResult();
                return ReplyEach(CheckSession(ascId), funcID, ReplyType.GetSVMListReply, reply, "SVMs/SVM", delegate(XmlElement item)
                {
                    SVMList svm = new SVMList();
                    svm.diallingNumber = Str(item, "number");
                    svm.memberName = Str(item, "name");
                    reply.listSVMList.Add(svm);
                });
            }
        }

        public static ErrorCode GetParkDevice(int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                GetParkDeviceResult reply = new GetParkDeviceResult();
                return ReplyEach(CheckSession(ascId), iReqId, ReplyType.GetParkDeviceReply, reply, "ParkDevices/Park", delegate(XmlElement item)
                {
                    ParkDevice park = new ParkDevice();
                    park.areaNumber = Int(item, "area");
                    park.parkDevID = Int(item, "device");
                    reply.listParkDevice.Add(park);
                });
            }
        }

        public static ErrorCode GetPagingGroup(int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                GetPagingGroupResult reply = new GetPagingGroupResult();
                return ReplyEach(CheckSession(ascId), iReqId, ReplyType.GetPagingGroupListReply, reply, "PagingGroups/PagingGroup", delegate(XmlElement item)
                {
                    PagingGroup group = new PagingGroup();
                    group.deviceNumber = Int(item, "device");
                    group.status = Bool(item, "status");
                    reply.listPagingGroup.Add(group);
                });
            }
        }

        public static ErrorCode GetExternalPager(int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                GetExternalPagerResult reply = new GetExternalPagerResult();
                return ReplyEach(CheckSession(ascId), iReqId, ReplyType.GetExternalPagerListReply, reply, "ExternalPagers/ExternalPager", delegate(XmlElement item)
                {
                    ExternalPager pager = new ExternalPager();
                    pager.deviceNumber = Int(item, "device");
                    pager.extensionNo = Str(item, "number");
                    pager.status = Bool(item, "status");
                    reply.listExternalPager.Add(pager);
                });
            }
        }

        public static ErrorCode GetNetworkInterfaceDeviceList(int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                GetNetworkInterfaceDeviceListResult reply = new GetNetworkInterfaceDeviceListResult();
                return ReplyEach(CheckSession(ascId), iReqId, ReplyType.GetNetworkInterfaceDeviceReply, reply, "NetworkInterfaceDevices/NID", delegate(XmlElement item)
                {
                    NetworkInterfaceDevice device = new NetworkInterfaceDevice();
                    device.deviceNumber = Int(item, "device");
                    device.locationID = Int(item, "location");
                    device.status = Bool(item, "status");
                    reply.listNetworkInterfaceDevice.Add(device);
                });
            }
        }
        #endregion

        #region Extension data
        public static ErrorCode GetAbsentMessage(string devCallNumber, int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                return ReplyAbout(CheckExtension(ascId, devCallNumber), devCallNumber, iReqId, ReplyType.GetAbsentMessageReply, AbsentMessageOf);
            }
        }

        public static ErrorCode GetFwdDnd(string devCallNumber, int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                return ReplyAbout(CheckExtension(ascId, devCallNumber), devCallNumber, iReqId, ReplyType.GetFWDDNDReply, FwdDndOf);
            }
        }

        public static ErrorCode GetMessageWaiting(string orgCallNumber, int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                return ReplyAbout(CheckExtension(ascId, orgCallNumber), orgCallNumber, iReqId, ReplyType.GetMessageWatingReply, delegate(XmlElement ext)
                {
                    GetMessageWaitingResult reply = new GetMessageWaitingResult();
                    reply.listMessageWaiting.AddRange(MessageWaitingOf(ext));
                    return reply;
                });
            }
        }

        public static ErrorCode GetExtDevData(string orgCallNumber, int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                return ReplyAbout(CheckExtension(ascId, orgCallNumber), orgCallNumber, iReqId, ReplyType.GetExtDevDataReply, delegate(XmlElement ext)
                {
                    GetExtDevDataResult reply = new GetExtDevDataResult();
                    reply.absentMessage = AbsentMessageOf(ext).absentMessage;
                    reply.ExtensionGroup = Int(ext, "extGroup");
                    reply.FwdDnd = FwdDndOf(ext);
                    reply.PhoneProperty.lcdColumns = Int(ext, "lcdColumns");
                    reply.PhoneProperty.lcdRows = Int(ext, "lcdRows");
                    reply.PhoneProperty.numberOfCokeys = Int(ext, "coKeys");
                    reply.PhoneProperty.numberOfSoftKeys = Int(ext, "softKeys");
                    reply.PhoneProperty.phoneCode = Int(ext, "phoneCode");
                    reply.PhoneProperty.portType = EnumOf<CDataStrucMain.PortType>(ext, "portType");
                    reply.PhoneProperty.spPhone = Bool(ext, "spPhone");
                    foreach (XmlElement group in Items("IncomingGroups/IncomingGroup"))
                    {
                        foreach (XmlElement member in Items(group, "Member"))
                        {
                            if (Str(member, "number") == orgCallNumber)
                            {
                                AssocIncomGroup assoc = new AssocIncomGroup();
                                assoc.assocIncomGroup = Int(group, "no");
                                reply.listAssocIncomGroup.Add(assoc);
                            }
                        }
                    }
                    reply.listMessageWaiting.AddRange(MessageWaitingOf(ext));
                    return reply;
                });
            }
        }

        // absent messages of all extensions that have one
        public static ErrorCode GetAllAbsentMessage(int funcID, int ascId)
        {
            lock (m_Lock)
            {
                GetAbsentMessageListResult reply = new GetAbsentMessageListResult();
                return ReplyEach(CheckSession(ascId), funcID, ReplyType.GetAllAbsentMessageReply, reply, "Extensions/Extension", delegate(XmlElement ext)
                {
                    if (ext["AbsentMessage"] != null)
                    {
                        reply.AbsentMsgList.Add(AbsentMessageOf(ext));
                    }
                });
            }
        }

        public static ErrorCode GetAllFwdDND(int funcID, int ascId)
        {
            lock (m_Lock)
            {
                GetFwdDNDListResult reply = new GetFwdDNDListResult();
                return ReplyEach(CheckSession(ascId), funcID, ReplyType.GetAllFwdDndReply, reply, "Extensions/Extension", delegate(XmlElement ext)
                {
                    reply.FwdDNDList.Add(FwdDndOf(ext));
                });
            }
        }

        // wake-up calls of all extensions that have one set
        public static ErrorCode GetAllWakeup(int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                GetWakeUpListResult reply = new GetWakeUpListResult();
                return ReplyEach(CheckSession(ascId), iReqId, ReplyType.GetAllWakeupReply, reply, "Extensions/Extension", delegate(XmlElement ext)
                {
                    if (ext["WakeUp"] != null)
                    {
                        reply.WakeUpList.Add(WakeUpOf(ext));
                    }
                });
            }
        }

        public static ErrorCode GetAllCallLockLog(int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                GetCallLogLockListResult reply = new GetCallLogLockListResult();
                return ReplyEach(CheckSession(ascId), iReqId, ReplyType.GetAllCallLockLogReply, reply, "Extensions/Extension", delegate(XmlElement ext)
                {
                    reply.CallLogLockList.Add(CallLogLockOf(ext));
                });
            }
        }

        public static ErrorCode GetAllRemoteLock(int iReqId, int ascId)
        {
            lock (m_Lock)
            {
                GetRemoteLockListResult reply = new GetRemoteLockListResult();
                return ReplyEach(CheckSession(ascId), iReqId, ReplyType.GetAllRemoteLockReply, reply, "Extensions/Extension", delegate(XmlElement ext)
                {
                    reply.RemoteLockList.Add(RemoteLockOf(ext));
                });
            }
        }
        #endregion
    }
}
