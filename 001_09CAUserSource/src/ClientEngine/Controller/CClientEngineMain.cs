/*
 * Registers three delegates with KXCstaAPILibrary and routes each linked reply, request result and
 * event it delivers to one of seven handler objects, chosen only by the enum value that arrives
 * with it. Every linked reply that is forwarded carries RequestCommonResult.LinkResult. Results
 * mostly carry RequestComplete, while the generic error and link outcomes go to the shared general
 * handler with their own tag. Events are forwarded inside a try/catch, and four event kinds are
 * dropped while the static acquisition flag is set. The general handler and both flags are static,
 * so every instance shares them and each constructor resets them; the static GenerateRLREEvent
 * depends on a constructor having run first.
 */
namespace ClientEngine.Controller
{
    using ClientEngine.APICallBack;
    using ClientEngine.DataStructure;
    using KXCstaAPI;
    using System;
    using System.Runtime.InteropServices;
    using LoggerIF;

    /// <summary>
    /// Holds one object for each handler area plus the three delegates given to the library.
    /// Routing keeps no per-request state here: the handler is picked from the enum value alone,
    /// with the static acquisition flag as the only extra input, for the four filtered event kinds.
    /// </summary>
    internal class CClientEngineMain
    {
        /// <summary>
        /// Target for call-control traffic: the call-info linked reply and the results for making
        /// calls, message waiting, call back, listen-in, busy override, take over, transfer,
        /// conference and transfer to VM.
        /// </summary>
        private CCallBackCallControl m_CBCallControl;
        /// <summary>
        /// Target for system-level replies and results: system info, system ID, time service, CA
        /// login state, COS data, Sxdp data, device location, login, CA IP address, supervisor
        /// report, speed-dial revision and conference call mode. It is also the target of the one
        /// event ServerUpdateInternalEndEvent.
        /// </summary>
        private CCallBackPBXControl m_CBPBXControl;
        /// <summary>
        /// Static, so GenerateRLREEvent can reach it without an instance. Each constructor
        /// overwrites it, so it always holds the handlers of the most recently constructed
        /// instance.
        /// </summary>
        private static CCallBackGeneral m_CBGeneral;
        /// <summary>
        /// Receives most linked replies, namely the list and group-member queries and the GetAll...
        /// queries. It never receives results or events in this class.
        /// </summary>
        private CCallBackGetListMember m_CBGetListMember;
        /// <summary>
        /// Used only by Event_CallBackEvent. Unlike the other five handlers it is not passed to the
        /// general handler's constructor.
        /// </summary>
        private CCallBackPBXEvent m_CBPBXEvent;
        /// <summary>
        /// Used in just two places: the agent login status linked reply and the CA-enabled ICD
        /// group list result. ICD login/logout state replies go to the list-member handler instead.
        /// </summary>
        private CCallBackICDGroup m_CBICDGroup;
        /// <summary>
        /// Receives the CA server queries, the single-item system-data replies, the COS manager
        /// setting, network server ID and server version results, and the server-data,
        /// contact-availability, call-back-notification and schedule-list events.
        /// </summary>
        private CCallBackServerInfor m_CBServerInfor;

        /// <summary>
        /// The three delegates are held in fields so they stay referenced as long as this object is
        /// reachable. A delegate handed to a library for later invocation must not be
        /// garbage-collected while the library can still call it.
        /// </summary>
        private KXCstaAPILibrary.EVENTCALLBACK m_EventCallBackEvent;
        private KXCstaAPILibrary.LINKEDREPLYCALLBACK m_LinkedReplyCallBackEvent;
        private KXCstaAPILibrary.RESULTCALLBACK m_ResultCallBackEvent;
        /// <summary>
        /// While true, Event_CallBackEvent discards LocalAlarm, CallStatusChanged, RingStatus and
        /// ButtonPress events. Outside code can only set it, through IsAcquisitionState.
        /// </summary>
        private static bool m_BIsAcquisitionState;
        /// <summary>
        /// Stored for other code through IsNetworkAcquisitionState. No routing decision in this
        /// class reads it.
        /// </summary>
        private static bool m_BIsNetworkAcquisitionState;

        /// <summary>
        /// Registers the callbacks, builds the handlers, then clears both static flags. Because the
        /// general handler and the flags are static, creating another instance replaces the shared
        /// general handler and re-enables all filtered events.
        /// </summary>
        public CClientEngineMain()
        {
            // Registration comes before the handler fields are assigned. The delegates are bound
            // to this instance and read those fields when they are invoked, not when they are
            // registered.
            this.SetupCallBackEvent();
            this.m_CBCallControl = new CCallBackCallControl();
            this.m_CBPBXControl = new CCallBackPBXControl();
            this.m_CBGetListMember = new CCallBackGetListMember();
            this.m_CBICDGroup = new CCallBackICDGroup();
            this.m_CBPBXEvent = new CCallBackPBXEvent();
            this.m_CBServerInfor = new CCallBackServerInfor();
            // Has to follow the five constructions above because it takes those objects as
            // arguments. m_CBPBXEvent is built but not included, so the general handler has no
            // link to the event handler.
            m_CBGeneral = new CCallBackGeneral(this.m_CBCallControl, this.m_CBPBXControl, this.m_CBGetListMember, this.m_CBICDGroup, this.m_CBServerInfor);
            // Both flags are reset here. Any instance's constructor therefore turns off
            // acquisition filtering for every event routed by this class.
            CClientEngineMain.m_BIsAcquisitionState = false;
            CClientEngineMain.m_BIsNetworkAcquisitionState = false;
        }

        /// <summary>
        /// Linked-reply callback. It logs the reply type and request ID, then forwards the request
        /// ID and the reply object unchanged to one handler, always tagged LinkResult. For example,
        /// GetSystemIDReply for request 7 becomes m_CBPBXControl.GetSystemID_CallBack(7,
        /// LinkResult, clsAbsReply). ReplyUnknown and any reply type without a case are only
        /// logged. There is no catch here, so an exception from a handler leaves this method.
        /// </summary>
        private void LinkedReply_CallBackEvent(int requestID, KXCstaAPI.ReplyType replyType, KXCstaAPI.CClsAbstractReply clsAbsReply)
        {
            // Console.Write adds no line break, so consecutive reply and result traces run
            // together on the console. The same text, with the type name and request ID in
            // brackets, also goes to the engine log.
            Console.Write("[CClientEngineMain]LinkedReply_CallBackEvent -> " + replyType.ToString() + "[" + requestID + "]");
            CEngineLog.writeInfo("[CClientEngineMain]LinkedReply_CallBackEvent -> " + replyType.ToString() + "[" + requestID + "]");

            // Replies are split by area. Call info goes to call control and agent login status to
            // the ICD group handler. System, COS, Sxdp and location data go to PBX control, group
            // and list queries to the list-member handler, and CA server data to the server-info
            // handler.
            switch (replyType)
            {
                case KXCstaAPI.ReplyType.GetCallInfoReply:
                #region "GET_CALL_INFO"
                    this.m_CBCallControl.GetCallInfo_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                // This is the only linked reply routed to m_CBICDGroup. The ICD login/logout state
                // reply further down goes to the list-member handler instead.
                case KXCstaAPI.ReplyType.GetAgentLoginStatusReply:
                #region "GET_AGENT_LOGIN_STATUS"
                    this.m_CBICDGroup.GetAgentLoginStatus_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                // System information, CA login state, system ID and time service replies all go to
                // PBX control, in each case with the LinkResult tag.
                case KXCstaAPI.ReplyType.GetSystemInfoReply:
                #region "GET_SYSINFO"
                    this.m_CBPBXControl.GetSystemInformation_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                // From here on, per-device and per-group queries go to the list-member handler.
                // Each target gets the same three arguments, so adding a reply type means adding a
                // case that calls the matching handler method with this pattern.
                case KXCstaAPI.ReplyType.GetAbsentMessageReply:
                #region "GET_ABSENT_MESSAGE"
                    this.m_CBGetListMember.GetAbsentMessage_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetFWDDNDReply:
                #region "GET_FWD_DND"
                    this.m_CBGetListMember.GetFwdDnd_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetMessageWatingReply:
                #region "GET_MESSAGE_WAITING"
                    this.m_CBGetListMember.GetMessageWaiting_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetSystemSpeedDialReply:
                #region "GET_SYSTEM_SPEED_DIAL"
                    // This target's name ends in _Process rather than _CallBack, but it is called
                    // with the same request ID, LinkResult tag and reply object as its neighbours.
                    this.m_CBGetListMember.GetSystemSpeedDial_Process(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetCALoginStateReply:
                #region "GET_CA_LOGIN_STATE"
                    this.m_CBPBXControl.GetCALoginState_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetFeatureListReply:
                #region "GET_FEATURE_LIST"
                    this.m_CBGetListMember.GetFeatureList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetTrunkGroupListReply:
                #region "GET_TRUNK_GROUP_LIST"
                    this.m_CBGetListMember.GetTrunkGroupList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                // List and member replies come in pairs for trunk, extension, incoming, VM,
                // broadcast, conference and UM groups. Both replies of each pair go to the same
                // list-member handler.
                case KXCstaAPI.ReplyType.GetTrunkGroupMemberReply:
                #region "GET_TRUNK_GROUP_MEMBER"
                    this.m_CBGetListMember.GetTrunkGroupMember_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetExtensionGroupListReply:
                #region "GET_EXTENSION_GROUP_LIST"
                    this.m_CBGetListMember.GetExtensionGroupList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetExtensionGroupMemberReply:
                #region "GET_EXTENSION_GROUP_MEMBER"
                    this.m_CBGetListMember.GetExtensionGroupMember_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetIncomingGroupListReply:
                #region "GET_INCOMING_GROUP_LIST"
                    this.m_CBGetListMember.GetIncomingGroupList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetIncomingGroupMemberReply:
                #region "GET_INCOMING_GROUP_MEMBER"
                    this.m_CBGetListMember.GetIncomingGroupMember_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetVMGroupListReply:
                #region "GET_VM-GROUP_LIST"
                    this.m_CBGetListMember.GetVMGroupList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetVMGroupMemberReply:
                #region "GET_VM_GROUP_MEMBER"
                    this.m_CBGetListMember.GetVMGroupMember_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetBroadcastGroupListReply:
                #region "GET_BROADCAST_GROUP_LIST"
                    this.m_CBGetListMember.GetBroadcastGroupList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetBroadcastGroupMemberReply:
                #region "GET_BROADCAST_GROUP_MEMBER"
                    this.m_CBGetListMember.GetBroadcastGroupMember_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                // Device-type lists such as doorphones, external sensors, SVM and park devices
                // also go to the list-member handler, one method per reply type.
                case KXCstaAPI.ReplyType.GetDoorphoneListReply:
                #region "GET_DOOR_PHONE_LIST"
                    this.m_CBGetListMember.GetDoorphoneList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetExternalSensorListReply:
                #region "GET_EXTERNAL_SENSOR_LIST"
                    this.m_CBGetListMember.GetExternalSensorList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetSVMListReply:
                #region "GET_SVM_LIST"
                    this.m_CBGetListMember.GetSVMList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetParkDeviceReply:
                #region "GET_PARK_DEVICE"
                    this.m_CBGetListMember.GetParkDevice_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetICDLoginLogoutStateReply:
                #region "GET_ICD_LOGIN_LOGOUT_STATE"
                    // The ICD login/logout state reply is handled as a list query by the
                    // list-member handler, not by m_CBICDGroup.
                    this.m_CBGetListMember.GetICDGroupLoginLogoutState_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetExtDevDataReply:
                #region "GET_EXTENSION_DATA"
                    this.m_CBGetListMember.GetExtDevData_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                // System ID and time service are routed to PBX control even though they sit among
                // list replies in this switch.
                case KXCstaAPI.ReplyType.GetSystemIDReply:
                #region "GET_SYSTEM_ID"
                    this.m_CBPBXControl.GetSystemID_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion                

                case KXCstaAPI.ReplyType.GetTimeServiceReply:
                #region "GET_TIME_SERVICE"
                    this.m_CBPBXControl.GetTimeService_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetExternalPagerListReply:
                #region "GET_EXTERNAL_PAGER"
                    this.m_CBGetListMember.GetExternalPager_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetPagingGroupListReply:
                #region "GET_PAGING_GROUP"
                    this.m_CBGetListMember.GetPagingGroup_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                // CA server queries go to the server-info handler. A few of its targets, such as
                // GetCAServerUserProfile and GetCAServerComContactList, lack the _CallBack suffix
                // but take the same arguments.
                case KXCstaAPI.ReplyType.GetCAServerFunctionListReply:
                #region "GET_CA_SERVER_FUNCTION_LIST"
                    this.m_CBServerInfor.GetCAServerFunctionList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetCAServerVoiceMailInfoReply:
                #region "GET_CA_SERVER_VOICE_MAIL_INFO"
                    this.m_CBServerInfor.GetCAServerVMInfo_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetCAServerDialModificationReply:
                #region "GET_CA_SERVER_DIAL_MODIFICATION"
                    this.m_CBServerInfor.GetCAServerDialModification_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetCAServerUserProfileReply:
                #region "GET_CA_SERVER_USER_PROFILE"
                    this.m_CBServerInfor.GetCAServerUserProfile(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion
                
                case KXCstaAPI.ReplyType.GetCAServerScheduleListReply:
                #region "GET_CA_SERVER_SCHEDULE_LIST"
                    this.m_CBServerInfor.GetCAServerScheduleList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion
                
                case KXCstaAPI.ReplyType.GetCAServerComContactListReply:
                #region "GET_CA_SERVER_COM_CONTACT_LIST"
                    this.m_CBServerInfor.GetCAServerComContactList(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion
                
                case KXCstaAPI.ReplyType.GetCAServerMissedCallReply:
                #region "GET_CA_SERVER_MISSED_CALL"
                    this.m_CBServerInfor.GetCAServerMissedCall_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion
                
                case KXCstaAPI.ReplyType.GetCAServerNetworkDepartmentListReply:
                #region "GET_CA_SERVER_NETWORK_DEPARTMENT_LIST"
                    this.m_CBServerInfor.GetCAServerNetworkDepartment_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion
                
                case KXCstaAPI.ReplyType.GetCAServerOtherCAServersInfoReply:
                #region "GET_CA_SERVER_OTHER_CA_SERVERS_INFO"
                    this.m_CBServerInfor.GetCAServerOtherCAServersInfo_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                // The single-item system-data replies for wake-up, call lock log and remote lock
                // go to the server-info handler. The GetAll... versions below go to the
                // list-member handler.
                case KXCstaAPI.ReplyType.GetSystemDataInfoWakeUpReply:
                #region "GET_SYSDATAINFO_WAKE_UP"
                    this.m_CBServerInfor.GetSystemDataInfoWakeUp_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetSystemDataInfoCallLockLogReply:
                #region "GET_SYSDATAINFO_CALL_LOCK_LOG"
                    this.m_CBServerInfor.GetSystemDataInfoCallLockLog_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetSystemDataInfoRemoteLockReply:
                #region "GET_SYSDATAINFO_REMOTE_LOCK"
                    this.m_CBServerInfor.GetSystemDataInfoRemoteLock_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion
                
                case KXCstaAPI.ReplyType.GetCAServerFunctionNameReply:
                #region "GET_CA_SERVER_FUNCTION_NAME"
                    this.m_CBServerInfor.GetCAServerFunctionName_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                // The exchange schedule keyword reply is forwarded to a method ending in Result.
                // It still receives the LinkResult tag like every other linked reply.
                case KXCstaAPI.ReplyType.GetExchangeScheduleKeywordReply:
                #region "GET_EXC_SCHEDULE_KEYWORD"
                    this.m_CBServerInfor.GetExchangeScheduleKeywordResult(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                // ReplyUnknown is matched so that it ends without forwarding, the same outcome as
                // a reply type with no case: it is logged above and nothing else happens.
                case KXCstaAPI.ReplyType.ReplyUnknown:
                #region "REPLY_UNKNOWN"
                    break;
                #endregion
                
                // The LDAP info reply sits after ReplyUnknown in the switch. Case order has no
                // effect on matching, so it is routed like any other server-info reply.
                case KXCstaAPI.ReplyType.GetCAServerLdapInfoReply:
                #region "GET_CA_SERVER_LDAP_INFO"
                    this.m_CBServerInfor.GetCAServerLdapInfo_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                // The GetAll... replies for absent messages, forward/DND, wake-up, call lock log
                // and remote lock all go to the list-member handler.
                case KXCstaAPI.ReplyType.GetAllAbsentMessageReply:
                #region "GET_ALL_ABSENT_MESSAGE"
                    this.m_CBGetListMember.GetAllAbsentMessage_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetAllFwdDndReply:
                #region "GET_ALL_FWD_DND"
                    this.m_CBGetListMember.GetAllFwdDnd_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion
                
                case KXCstaAPI.ReplyType.GetAllWakeupReply:
                #region "GET_ALL_WAKE_UP"
                    this.m_CBGetListMember.GetAllWakeup_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetAllCallLockLogReply:
                #region "GET_ALL_CALL_LOCK_LOG"
                    this.m_CBGetListMember.GetAllCallLockLog_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion
                
                case KXCstaAPI.ReplyType.GetAllRemoteLockReply:
                #region "GET_ALL_REMOTE_LOCK"
                    this.m_CBGetListMember.GetAllRemoteLock_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                // COS system data goes to PBX control, while the COS setting list reply below goes
                // to the list-member handler. The two COS replies therefore reach different
                // objects.
                case KXCstaAPI.ReplyType.GetSystemDataInfoCOSReply:
                #region "GET_SYSTEM_DATA_INFO_COS"
                    this.m_CBPBXControl.GetSystemDataInfoCOS_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetConfGroupListReply:
                #region "GET_CONF_GROUP_LIST"
                    this.m_CBGetListMember.GetConfGroupList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetConfGroupMemberListReply:
                #region "GET_CONF_GROUP_MEMBER_LIST"
                    this.m_CBGetListMember.GetConfGroupMemberList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetConfGroupAttendeeListReply:
                #region "GET_CONF_GROUP_ATTENDEE_LIST"
                    this.m_CBGetListMember.GetConfGroupAttendeeList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetCOSSettingListReply:
                #region "GET_COS_SETTING_LIST"
                    this.m_CBGetListMember.GetCOSSettingList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                // Centralized VM list and PBX number replies are list queries and follow the
                // list-member pattern.
                case KXCstaAPI.ReplyType.GetCentralizedVMListReply:
                #region "GetCentralizedVMList Reply"
                    this.m_CBGetListMember.GetCentralizedVMList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetPbxNumberReply:
                #region "GetPbxNumberList Reply"
                    this.m_CBGetListMember.GetPbxNumber_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                // The license info reply goes to the server-info handler with the LinkResult tag,
                // like the other CA server queries.
                case KXCstaAPI.ReplyType.GetCAServerLicenseInfoReply:
                #region "GetCAServerLicenseInfo Reply"
                    this.m_CBServerInfor.GetCAServerLicenseInfo_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                // Both Sxdp replies, the GetAll form and the system-data master form, go to PBX
                // control.
                case KXCstaAPI.ReplyType.GetAllSxdpReply:
                #region "GetAllSxdpReply"
                    this.m_CBPBXControl.GetAllSxdpMaster_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetSystemDataSxdpMasterReply:
                #region "GetSystemDataSxdpMasterReply"
                    this.m_CBPBXControl.GetSystemDataSxdpMaster_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetUmGroupListReply:
                #region "GetUmGroupListReply"
                    this.m_CBGetListMember.GetUMGroupList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetUmGroupMemberListReply:
                #region "GetUmGroupMemberListReply"
                    this.m_CBGetListMember.GetUMGroupMember_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                // Device location is the last PBX-control reply. The network interface device list
                // after it returns to the list-member handler.
                case KXCstaAPI.ReplyType.GetDeviceLocationReply:
                #region "GetDeviceLocationReply"
                    this.m_CBPBXControl.GetDeviceLocation_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion

                case KXCstaAPI.ReplyType.GetNetworkInterfaceDeviceReply:
                #region "GetNetworkInterfaceDeviceReply"
                    this.m_CBGetListMember.GetNetworkInterfaceDeviceList_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsReply);
                    break;
                #endregion
            }

        }

        /// <summary>
        /// Request-result callback. It logs the type and ID, then forwards to a handler picked by
        /// resultType. The tag depends on the case: RequestComplete for ordinary results and for
        /// ErrorWithpara, RequestFail for ErrorResult, and LinkResult for LinkResult,
        /// GetNetworkServerIDResult and GetCAServerVersionResult. Unlisted types and
        /// LogInResult_addition are only logged. No exception is caught here.
        /// </summary>
        private void Result_CallBackEvent(int requestID, KXCstaAPI.ResultType resultType, KXCstaAPI.CClsAbstractResult clsAbsResult)
        {
            Console.Write("[CClientEngineMain]Result_CallBackEvent --> " + resultType.ToString() + "[" + requestID + "]");
            CEngineLog.writeInfo("[CClientEngineMain]Result_CallBackEvent --> " + resultType.ToString() + "[" + requestID + "]");

            switch (resultType)
            {
                // Login is the only result checked against the request-ID table before it is
                // forwarded.
                case KXCstaAPI.ResultType.LogInResult:
                #region "LogIn Result"
                    // When CRequestIdController maps this ID to APIFunctonList.Error, the ID is
                    // treated as unknown: the result is logged and dropped, and LogIn_CallBack
                    // never runs for it.
                    if (CRequestIdController.GetFunctionName(requestID) == CDataStrucMain.APIFunctonList.Error)
                    {
                        CEngineLog.writeInfo("[CClientEngineMain]Result_CallBackEvent --> Log In Reuqest ID does not exist");
                        break;
                    }
                    this.m_CBPBXControl.LogIn_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion

                // Call-control results, from MakeCall through TransferToVM, all go to
                // m_CBCallControl with RequestComplete and the result object unchanged.
                case KXCstaAPI.ResultType.MakeCallResult:
                #region "MAKE_CALL"
                    this.m_CBCallControl.MakeCall_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion

                case KXCstaAPI.ResultType.LeaveMessageWaitingResult:
                #region "LEAVE_MESSAGE_WAITING"
                    this.m_CBCallControl.LeaveMessageWaiting_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion

                case KXCstaAPI.ResultType.CallBackResult:
                #region "CALL_BACK"
                    this.m_CBCallControl.CallBack_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion

                case KXCstaAPI.ResultType.ListenInResult:
                #region "LISTEN_IN"
                    this.m_CBCallControl.ListenIn_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion

                case KXCstaAPI.ResultType.BusyOverrideResult:
                #region "BUSY_OVERRIDE"
                    this.m_CBCallControl.BusyOverride_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion

                case KXCstaAPI.ResultType.TakeOverResult:
                #region "TAKE_OVER"
                    this.m_CBCallControl.TakeOver_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion

                // Prepare and completion steps of transfer and conference arrive as separate
                // result types. Each one is forwarded on its own with its own request ID.
                case KXCstaAPI.ResultType.PrepareTransferResult:
                #region "PREPARE_TRANSFER"
                    this.m_CBCallControl.PrepareTransfer_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion

                case KXCstaAPI.ResultType.TransferCallResult:
                #region "TRANSFER_CALL"
                    this.m_CBCallControl.TransferCall_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion

                case KXCstaAPI.ResultType.PrepareConferenceResult:
                #region "PREPARE_CONFERENCE"
                    this.m_CBCallControl.PrepareConference_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion

                case KXCstaAPI.ResultType.ConferenceCallResult:
                #region "CONFERENCE_CALL"
                    this.m_CBCallControl.ConferenceCall_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion

                case KXCstaAPI.ResultType.TransferToVMResult:
                #region "TRANSFER_TO_VM"
                    this.m_CBCallControl.TransferToVM_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion

                // The CA IP address, supervisor report and tenant speed-dial revision results go
                // to PBX control.
                case KXCstaAPI.ResultType.GetCAIPAddressResult:
                #region "GET_CA_IP_ADDRESS"
                    this.m_CBPBXControl.GetCAIPAddress_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion

                // This is the only result routed to m_CBICDGroup.
                case KXCstaAPI.ResultType.GetCAEnabledICDGroupListResult:
                #region "GET_CA_ENABLED_ICD_GROUP_LIST"
                    this.m_CBICDGroup.GetCAEnabledICDGroupList_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion

                case KXCstaAPI.ResultType.GetSupervisorReportResult:
                #region "GET_SUPERVISOR_REPORT"
                    this.m_CBPBXControl.GetSupervisorReport_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion

                case KXCstaAPI.ResultType.GetALLTenantSpeedDialrevisionResult:
                #region "GetALLTenantSpeedDialRevision"
                    this.m_CBPBXControl.GetAllTenantSpeedDialRevision_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion

                // The COS manager setting result goes to the server-info handler tagged
                // RequestComplete. The two server-info results further down are tagged LinkResult
                // instead.
                case KXCstaAPI.ResultType.CAServerCOSManagerSettingResult:
                #region "CAServerCOSManagerSettingResult"
                    this.m_CBServerInfor.CAServerCOSManagerSetting_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion
                
                // Three generic outcomes all reach m_CBGeneral.RequestResult, which can tell them
                // apart only by the tag. ErrorWithpara is passed as RequestComplete, ErrorResult
                // as RequestFail and LinkResult as LinkResult. For example, an ErrorResult for
                // request 42 becomes RequestResult(42, RequestFail, clsAbsResult).
                case KXCstaAPI.ResultType.ErrorWithpara:
                #region "ErrorWithpara"
                    m_CBGeneral.RequestResult(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion
                
                case KXCstaAPI.ResultType.ErrorResult:
                #region "ErrorResult"
                    m_CBGeneral.RequestResult(requestID, CDataStrucMain.RequestCommonResult.RequestFail, clsAbsResult);
                    break;
                #endregion
                
                case KXCstaAPI.ResultType.LinkResult:
                #region "LinkResult"
                    m_CBGeneral.RequestResult(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsResult);
                    break;
                #endregion

                // The conference-group call mode result goes to PBX control tagged
                // RequestComplete.
                case KXCstaAPI.ResultType.GetConfGroupCallModeResult:
                #region "GetConfGroupCallModeResult"
                    this.m_CBPBXControl.GetConfGroupCallMode_CallBack(requestID, CDataStrucMain.RequestCommonResult.RequestComplete, clsAbsResult);
                    break;
                #endregion
                
                // The network server ID and server version results carry LinkResult rather than
                // RequestComplete, the same tag used for every forwarded linked reply.
                case KXCstaAPI.ResultType.GetNetworkServerIDResult:
                #region "GetNetworkServerIDResult"
                    this.m_CBServerInfor.GetNetworkServerID_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsResult);
                    break;
                #endregion

                case KXCstaAPI.ResultType.GetCAServerVersionResult:
                #region "GetCAServerVersionResult"
                    this.m_CBServerInfor.GetCAServerVersion_CallBack(requestID, CDataStrucMain.RequestCommonResult.LinkResult, clsAbsResult);
                    break;
                #endregion

                // LogInResult_addition is distinct from LogInResult. It is matched and ignored,
                // with no request-ID check and no forwarding.
                case KXCstaAPI.ResultType.LogInResult_addition:
                #region "Unknow"
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Event callback. It logs the event type and forwards the event object to a handler;
        /// events carry no request ID and no tag. Any exception from logging or from a handler is
        /// caught and only its message is written to the error log, so nothing propagates out of
        /// this method.
        /// </summary>
        private void Event_CallBackEvent(KXCstaAPI.EventType eventType, KXCstaAPI.CClsAbstractEvent clsAbsEvent)
        {
            try
            {
                Console.WriteLine("[CClientEngineMain]Event_CallBackEvent --> " + eventType.ToString());
                CEngineLog.writeInfo("[CClientEngineMain]Event_CallBackEvent --> " + eventType.ToString());

                // Shared by the whole switch but assigned only in the LanDisconnectedEvent case,
                // where it carries a value from one handler to the next.
                int ascId;
                switch (eventType)
                {
                    // This is the only event routed to m_CBPBXControl, through its CA logout
                    // handler.
                    case KXCstaAPI.EventType.ServerUpdateInternalEndEvent:
                    #region "CA_LOGOUT"
                        this.m_CBPBXControl.CALogoutEvent_Event(clsAbsEvent);
                        break;
                    #endregion

                    // Ordinary PBX events such as system data changes, message waiting and device
                    // line status go to m_CBPBXEvent without filtering.
                    case KXCstaAPI.EventType.SystemDataChangedEvent:
                    #region "SYSTEM_DATA_CHANGED"
                        this.m_CBPBXEvent.SystemDataChangedEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.MessageWaitingEvent:
                    #region "MESSAGE_WAITING"
                        this.m_CBPBXEvent.MessageWaitingEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.DeviceLineStatusEvent:
                    #region "DEVICE_LINE_STATUS"
                        this.m_CBPBXEvent.DeviceLineStatusEvent(clsAbsEvent);
                        break;
                    #endregion

                    // While m_BIsAcquisitionState is true, this event and CallStatusChanged,
                    // RingStatus and ButtonPress are logged with "ACQ State Filter" and discarded.
                    // All other events pass whatever the flag says.
                    case KXCstaAPI.EventType.LocalAlarmEvent:
                    #region "LOCAL_ALARM"
                        if (!CClientEngineMain.m_BIsAcquisitionState)
                        {
                            this.m_CBPBXEvent.LocalAlarmEvent(clsAbsEvent);
                        }
                        else
                        {
                            Console.WriteLine("[CClientEngineMain]Event_CallBackEvent --> ACQ State Filter " + eventType.ToString());
                            CEngineLog.writeInfo("[CClientEngineMain]Event_CallBackEvent -->ACQ State Filter " + eventType.ToString());
                        }
                        break;
                    #endregion

                    // Call status changes go to the general handler rather than m_CBPBXEvent, and
                    // they are subject to the acquisition filter.
                    case KXCstaAPI.EventType.CallStatusChangedEvent:
                    #region "CA_CALL_STATUS"
                        if (!CClientEngineMain.m_BIsAcquisitionState)
                        {
                            m_CBGeneral.CallStatusChangedEventHandle(clsAbsEvent);
                        }
                        else
                        {
                            Console.WriteLine("[CClientEngineMain]Event_CallBackEvent --> ACQ State Filter " + eventType.ToString());
                            CEngineLog.writeInfo("[CClientEngineMain]Event_CallBackEvent -->ACQ State Filter " + eventType.ToString());
                        }
                        break;
                    #endregion

                    // Agent login status, ICD group monitor, ICD group report and all-agent login
                    // status events go to m_CBPBXEvent without filtering.
                    case KXCstaAPI.EventType.AgentLoginStatusEvent:
                    #region "CA_AGENT_LOGIN_STATUS"
                        this.m_CBPBXEvent.AgentLoginStatusEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.ICDGroupMonitorStatusEvent:
                    #region "CA_ICD_GROUP_MONITOR_STATUS"
                        this.m_CBPBXEvent.ICDGroupMonitorEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.ICDGroupReportEvent:
                    #region "CA_ICD_GROUP_REPORT"
                        this.m_CBPBXEvent.ICDGroupReportEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.AllAgentLoginStatusEvent:
                    #region "CA_ALL_AGENT_LOGIN_STATUS"
                        this.m_CBPBXEvent.AllAgentLoginStatusEvent(clsAbsEvent);
                        break;
                    #endregion

                    // The order of these two calls matters. LANDisconnectedEvent returns the
                    // ascId, and ClearAllAPIRequestConnect then uses it on the general handler.
                    case KXCstaAPI.EventType.LanDisconnectedEvent:
                    #region "CA_LAN_DISCONNECTED"
                        ascId = this.m_CBPBXEvent.LANDisconnectedEvent(clsAbsEvent);
                        m_CBGeneral.ClearAllAPIRequestConnect(ascId);
                        break;
                    #endregion

                    // Ring status is the third filtered event. While the acquisition flag is set
                    // it is only logged.
                    case KXCstaAPI.EventType.RingStatusEvent:
                    #region "CA_RING_STATUS"
                        if (!CClientEngineMain.m_BIsAcquisitionState)
                        {
                            this.m_CBPBXEvent.RingStatusEvent(clsAbsEvent);
                        }
                        else
                        {
                            Console.WriteLine("[CClientEngineMain]Event_CallBackEvent --> ACQ State Filter " + eventType.ToString());
                            CEngineLog.writeInfo("[CClientEngineMain]Event_CallBackEvent -->ACQ State Filter " + eventType.ToString());
                        }
                        break;
                    #endregion

                    case KXCstaAPI.EventType.CALoginStateEvent:
                    #region "CA_CA_LOGIN_STATE"
                        this.m_CBPBXEvent.CALoginStateEvent(clsAbsEvent);
                        break;
                    #endregion

                    // Button presses are the fourth filtered event and follow the same rule.
                    case KXCstaAPI.EventType.ButtonPressEvent:
                    #region "CA_BUTTON_PRESS"
                        if (!CClientEngineMain.m_BIsAcquisitionState)
                        {
                            this.m_CBPBXEvent.ButtonPressEvent(clsAbsEvent);
                        }
                        else
                        {
                            Console.WriteLine("[CClientEngineMain]Event_CallBackEvent --> ACQ State Filter " + eventType.ToString());
                            CEngineLog.writeInfo("[CClientEngineMain]Event_CallBackEvent -->ACQ State Filter " + eventType.ToString());
                        }
                        break;
                    #endregion

                    // API error info goes to the general handler, which also receives the
                    // ErrorResult and ErrorWithpara results.
                    case KXCstaAPI.EventType.APIErrorInfoEvent:
                    #region "CA_ERROR_INFO"
                        m_CBGeneral.APIErrorInfoEvent(clsAbsEvent);
                        break;
                    #endregion

                    // Server data changes, contact availability, call-back notifications and
                    // schedule-list events go to the server-info handler.
                    case KXCstaAPI.EventType.CAServerDataChangedEvent:
                    #region "CA_SERVER_DATA_CHANGED"
                        this.m_CBServerInfor.CAServerDataChangedEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.CAContactAvailabilityEvent:
                    #region "CA_CONTACT_AVAILABILITY"
                        this.m_CBServerInfor.CAServerContactAvailabilityEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.CallBackNotificationEvent:
                    #region "CA_CALL_BACK_NOTIFICATION"
                        this.m_CBServerInfor.CallBackNotificationEvent(clsAbsEvent);
                        break;
                    #endregion
                    
                    case KXCstaAPI.EventType.DeviceCallStatusEvent:
                    #region "CA_DEVICE_CALL_STATUS"
                        this.m_CBPBXEvent.DeviceCallStatusEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.GetScheduleListEvent:
                    #region "CA_GET_SCHEDULE_LIST"
                        this.m_CBServerInfor.GetScheduleListEvent(clsAbsEvent);
                        break;
                    #endregion

                    // Back-in-service, out-of-service and PBX connected/disconnected events each
                    // have their own m_CBPBXEvent method. None of them is filtered.
                    case KXCstaAPI.EventType.CABackInServiceEvent:
                    #region "CA_BACK_IN_SERVICE"
                        this.m_CBPBXEvent.BackInServiceEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.COutOfServiceEvent:
                    #region "CA_OUT_OF_SERVICE"
                        this.m_CBPBXEvent.OutOfServiceEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.CAPBXConnectedEvent:
                    #region "CA_PBX_CONNECTED"
                        this.m_CBPBXEvent.PBXConnectedEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.CAPBXDisconnectedEvent:
                    #region "CA_PBX_DISCONNECTED"
                        this.m_CBPBXEvent.PBXDisconnectedEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.DeviceServiceStatusEvent:
                    #region "CA_DEVICE_SERVICE_STATUS"
                        this.m_CBPBXEvent.DeviceServiceStatusEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.ServiceCompletionFailureEvent:
                    #region "CA_SERVICECOMPLETION_FAILURE"
                        this.m_CBPBXEvent.ServiceCompletionFailureEvent(clsAbsEvent);
                        break;
                    #endregion

                    // The server restart event goes to m_CBPBXEvent. Nothing here changes the
                    // registered delegates or the flags in response to it.
                    case KXCstaAPI.EventType.CAServerRestartEvent:
                    #region "CA_SERVER_RESTART"
                        this.m_CBPBXEvent.CAServerRestartEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.CallbackMessageEvent:
                    #region "CA_CALLBACK_MESSAGE"
                        this.m_CBPBXEvent.CallBackMessageEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.AbsentMessageEvent:
                    #region "CA_ABSENT_MESSAGE"
                        this.m_CBPBXEvent.AbsentMessageEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.CallInformationEvent:
                    #region "CA_CALL_INFORMATION"
                        this.m_CBPBXEvent.CallInformationEvent(clsAbsEvent);
                        break;
                    #endregion

                    // Conference group status and flow are separate event kinds with separate
                    // handler methods.
                    case KXCstaAPI.EventType.ConfGroupStatusEvent:
                    #region "CA_CONFRENCE_GROUP_STATUS"
                        this.m_CBPBXEvent.ConfGroupStatusEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.ConfGroupFlowEvent:
                    #region "CA_CONFRENCE_GROUP_FLOW"
                        this.m_CBPBXEvent.ConfGroupFlowStatusEvent(clsAbsEvent);
                        break;
                    #endregion

                    case KXCstaAPI.EventType.LocationStatusEvent:
                    #region "CA_LOCATION_STATUS"
                        this.m_CBPBXEvent.LocationStatusEvent(clsAbsEvent);
                        break;
                    #endregion

                    // Speed-dial change is the last forwarded event. It is not filtered.
                    case KXCstaAPI.EventType.SpeedDialChangeEvent:
                    #region "SPEED_DIAL_CHANGE"
                        this.m_CBPBXEvent.SpeedDialChangeEvent(clsAbsEvent);
                        break;
                    #endregion
                    
                    // EventLastEvent, and any event type without a case, is only logged.
                    case KXCstaAPI.EventType.EventLastEvent:
                    #region "Unknow"
                        break;
                    #endregion
                }
            }
            catch (Exception e)
            {
                // Only e.Message is recorded. The event that raised the exception is not processed
                // again.
                CErrorLog.writeError(String.Format("[Event_CallBackEvent] {0}", e.Message));
            }
        }

        /// <summary>
        /// Wraps each routing method in the library's delegate type, stores it in a field, then
        /// registers it. Storing before registering means the object passed to the library is the
        /// same one this instance keeps referenced.
        /// </summary>
        private void SetupCallBackEvent()
        {
            this.m_EventCallBackEvent = new KXCstaAPI.KXCstaAPILibrary.EVENTCALLBACK(this.Event_CallBackEvent);
            this.m_LinkedReplyCallBackEvent = new KXCstaAPI.KXCstaAPILibrary.LINKEDREPLYCALLBACK(this.LinkedReply_CallBackEvent);
            this.m_ResultCallBackEvent = new KXCstaAPI.KXCstaAPILibrary.RESULTCALLBACK(this.Result_CallBackEvent);
            KXCstaAPI.KXCstaAPILibrary.SetEventCallBack(this.m_EventCallBackEvent);
            KXCstaAPI.KXCstaAPILibrary.SetLinkedReplyCallBack(this.m_LinkedReplyCallBackEvent);
            KXCstaAPI.KXCstaAPILibrary.SetResultCallBack(this.m_ResultCallBackEvent);
        }

        /// <summary>
        /// Write-only. It sets the static flag that Event_CallBackEvent reads, so the change
        /// applies to every instance until it is set again or a constructor clears it.
        /// </summary>
        public static bool IsAcquisitionState
        {
            set
            {
                CClientEngineMain.m_BIsAcquisitionState = value;
            }
        }

        /// <summary>
        /// Read/write access to the static network acquisition flag. Constructors reset it to
        /// false, and this class never branches on it.
        /// </summary>
        public static bool IsNetworkAcquisitionState
        {
            get
            {
                return CClientEngineMain.m_BIsNetworkAcquisitionState;
            }
            set
            {
                CClientEngineMain.m_BIsNetworkAcquisitionState = value;
            }
        }

        /// <summary>
        /// Static forwarder to the shared general handler. A constructor must have run first,
        /// because m_CBGeneral is assigned only there and stays null until then.
        /// </summary>
        public static void GenerateRLREEvent(int ascId, bool result)
        {
            m_CBGeneral.GenerateRLREEvent(ascId, result);
        }
    }
}
