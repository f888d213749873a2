/*
 * Exposes the client engine to callers as a single static class. Callers register result and event
 * callbacks, which are stored in public static delegate fields, and issue requests, which are
 * forwarded to one of six request objects shared by the whole process. Most request methods take
 * the one lock object, `locker`, before forwarding. Many overloads come in three forms: one that
 * targets ownServer and registers a fresh request ID, one that takes an association ID (`ascId`)
 * and registers an ID against it, and one that reuses an ID the caller supplies. Apart from the
 * lock, the only state kept here is the delegate slots and the last call ID handled by
 * ClearConnection. The class only stores callbacks; InvokeAPIErrorEvent is the one member here
 * that calls one.
 */
using System;
using System.Collections.Generic;
using ClientEngine.DataStructure;
using ClientEngine.APIRequest;
using ClientEngine.APIRequest2;
using CClientEngPBXControl = ClientEngine.APIRequest2.CClientEngPBXControl;
using CClientEngCallControl = ClientEngine.APIRequest.CClientEngCallControl;
using CClientEngGetListMember = ClientEngine.APIRequest2.CClientEngGetListMember;
using CClientEngICDGroup = ClientEngine.APIRequest2.CClientEngICDGroup;
using CClientEngServerInfor = ClientEngine.APIRequest2.CClientEngServerInfor;
using System.Runtime.CompilerServices;

namespace ClientEngine.Controller
{
    /// <summary>
    /// All members are static, so there is one engine interface per process. The delegate slots,
    /// the request objects and strRequestCallID are shared by every caller on every thread.
    /// </summary>
    public class CClientEngineClientIF
    {
        #region 内部変数
        /// <summary>
        /// The request objects are created once, when the type is initialised, and are reused by
        /// every call. The using aliases above decide the namespace of each class: PBX control,
        /// list member, ICD group and server information come from APIRequest2, and call control
        /// comes from APIRequest.
        /// </summary>
        static CClientEngPBXControl m_EngPBXControl = new CClientEngPBXControl();	/* CM API request class */
		static CClientEngCallControl m_EngCallControl = new CClientEngCallControl();/* Call Control API request class */
		static CClientEngGetListMember m_EngGetListMember = new CClientEngGetListMember();/* Get List Member API request class */
		static CClientEngICDGroup m_EngICDGroup = new CClientEngICDGroup();	/*  ICD Group API request class */
        /// <summary>
        /// Only the server-information methods below use this instance. That covers the CAServer
        /// login, profile, schedule, function list, system data (wake up, call lock log, remote
        /// lock) and generic server ID or version requests.
        /// </summary>
        static CClientEngServerInfor m_EngServerInfor = new CClientEngServerInfor();/* CA Server information API request class */
		/// <summary>
		/// No alias covers this class, so its namespace comes from the imported namespaces. Only
		/// GetCOSManagerSetting uses it, and that is the one request here whose typed result is
		/// returned directly rather than as a bool or int.
		/// </summary>
		static CClientEngPCMCAPI m_EngPCMCAPI = new CClientEngPCMCAPI();	//Function Setting API
        /// <summary>
        /// This single monitor object guards all locked request methods, so only one thread at a
        /// time can run a locked block of this class. Because C# lock is re-entrant for the thread
        /// that holds it, a locked method can call another locked method here without deadlocking.
        /// SetFwdDnd does exactly that.
        /// </summary>
        private static object locker = new object();

        #region 要求返回
        /// <summary>
        /// Each result slot holds at most one callback. Registering again replaces the previous
        /// one, because the setters assign with = and do not combine with +=. Every slot starts as
        /// null until its setter is called.
        /// </summary>
        public static AnswerCall_Return m_AnswerCallReturn = null;
        public static CALogin_Return m_CALoginReturn = null;
        public static ClearConnection_Return m_ClearConnectionReturn = null;
        public static DialDigits_Return m_DialDigitsReturn = null;
        public static GetCALoginState_Return m_GetCALoginStateReturn = null;
        public static GetSystemID_Return m_GetSystemIDReturn = null;
        public static GetSystemInformation_Return m_GetSystemInformationReturn = null;
        public static GetTimeService_Return m_GetTimeServiceReturn = null;
        public static MakeCall_Return m_MakeCallReturn = null;
        public static StartCAMonitor_Return m_StartCAMonitorReturn = null;
        public static StartMonitor_Return m_StartMonitorReturn = null;
        public static StopMonitor_Return m_StopMonitorReturn = null;
        public static CALogout_Return m_CALogoutReturn = null;
        public static CallWaiting_Return m_CallWaitingReturn = null;
        public static DNDOverride_Return m_DNDOverrideReturn = null;
        public static CallBack_Return m_CallBackReturn = null;
        public static GetFeatureList_Return m_GetFeatureListReturn = null;
        public static GetTrunkGroupList_Return m_GetTrunkGroupListReturn = null;
        public static GetTrunkGroupMember_Return m_GetTrunkGroupMemberReturn = null;
        public static GetExtensionGroupList_Return m_GetExtensionGroupListReturn = null;
        public static GetExtensionGroupMember_Return m_GetExtensionGroupMemberReturn = null;
        public static GetIncomingGroupList_Return m_GetIncomingGroupListReturn = null;
        /// <summary>
        /// The lower-case "member" in this field name differs from its neighbours.
        /// GetIncomingGroupMember_Result is the setter that fills this field.
        /// </summary>
        public static GetIncomingGroupMember_Return m_GetIncomingGroupmemberReturn = null;
        public static GetVMGroupList_Return m_GetVMGroupListReturn = null;
        public static GetVMGroupMember_Return m_GetVMGroupMemberReturn = null;
        public static GetDoorphoneList_Return m_GetDoorphoneListReturn = null;
        public static GetExternalSensorList_Return m_GetExternalSensorListReturn = null;
        public static GetSVMList_Return m_GetSVMListReturn = null;
        public static GetAbsentMessage_Return m_GetAbsentMessageReturn = null;
        public static GetAllAbsentMessage_Return m_GetAllAbsentMessageReturn = null;
        /// <summary>
        /// The field and its setter (GetAllSxdpMaster_Result) are named GetAllSxdpMaster, but the
        /// delegate type is GetAllSxdpMasterExtension_Return. Its request method is
        /// GetAllSxdpMasterExtension.
        /// </summary>
        public static GetAllSxdpMasterExtension_Return m_GetAllSxdpMasterReturn = null;
        public static GetFwdDnd_Return m_GetFwdDndReturn = null;
        public static GetAllFwdDnd_Return m_GetAllFwdDndReturn = null;
        /// <summary>
        /// Although this field ends in _Result, it is a callback slot like the others. It is filled
        /// by the static method GetSystemDataInfoSxdpMaster_Result, whose name lacks only the m_
        /// prefix.
        /// </summary>
        public static GetSystemDataInfoSxdpMaster_Return m_GetSystemDataInfoSxdpMaster_Result = null;
        public static GetSystemSpeedDial_Return m_GetSystemSpeedDialReturn = null;
        public static SetCAIPAddress_Return m_SetCAIPAddressReturn = null;
        /// <summary>
        /// This slot's delegate type is GetExchangeScheduleKeywordResult_Return, while its setter
        /// is named GetExchangeScheduleKeywordList_Result. Its request method,
        /// GetExchangeScheduleKeywordList, forwards to GetExchangeScheduleKeywordResult.
        /// </summary>
        public static GetExchangeScheduleKeywordResult_Return m_GetExchangeScheduleKeyword_Result = null;
        public static SetExchangeScheduleKeywordList_Return m_SetExchangeScheduleKeywordList_Result = null;
        public static GetBroadcastGroupList_Return m_GetBroadcastGroupListReturn = null;
        public static GetBroadcastGroupMember_Return m_GetBroadcastGroupMemberReturn = null;
        public static GetMessageWaiting_Return m_GetMessageWaitingReturn = null;
        public static GetICDGroupLoginLogoutState_Return m_GetICDGroupLoginLogoutStateReturn = null;
        public static GetSupervisorReport_Return m_GetSupervisorReportReturn = null;
        public static GetExtDevData_Return m_GetExtDevDataReturn = null;
        public static GetParkDevice_Return m_GetParkDeviceReturn = null;
        public static ChangeLoginPassword_Return m_ChangeLoginPasswordReturn = null;
        public static SetAbsentMessage_Return m_SetAbsentMessageReturn = null;
        public static SetFwdDnd_Return m_SetFwdDndReturn = null;
        public static SetSystemSpeedDial_Return m_SetSystemSpeedDialReturn = null;
        public static LeaveMessageWaiting_Return m_LeaveMessageWaitingReturn = null;
        public static CallPickup_Return m_CallPickupReturn = null;
        public static GetCallInfo_Return m_GetCallInfoReturn = null;
        public static PrepareTransfer_Return m_PrepareTransferReturn = null;
        public static TransferCall_Return m_TransferCallReturn = null;
        public static HoldCall_Return m_HoldCallReturn = null;
        public static PrepareConference_Return m_PrepareConferenceReturn = null;
        public static ConferenceCall_Return m_ConferenceCallReturn = null;
        public static ParkCall_Return m_ParkCallReturn = null;
        public static TransferToVM_Return m_TransferToVMReturn = null;
        public static TwoWayRec_Return m_TwoWayRecReturn = null;
        public static SendDTMF_Return m_SendDTMFReturn = null;
        public static SendFlash_Return m_SendFlashReturn = null;
        public static SplitCall_Return m_SplitCallReturn = null;
        public static RetrieveCall_Return m_RetrieveCallReturn = null;
        public static ParkRetrieve_Return m_ParkRetrieveReturn = null;
        public static DoorOpen_Return m_DoorOpenReturn = null;
        public static TollChange_Return m_TollChangeReturn = null;
        public static SetTimeService_Return m_SetTimeServiceReturn = null;
        public static GetCAIPAddress_Return m_GetCAIPAddressReturn = null;
        public static GetSystemDataInfoCOS_Return m_GetSystemDataInfoCOSReturn = null;
        public static GetAllTenantSystemSpeedDialRevision_Return m_GetAllTenantSystemSpeedDialRevisionReturn = null;
        public static DeleteMessageWaiting_Return m_DeleteMessageWaitingReturn = null;
        public static RedirectCall_Return m_RedirectCallReturn = null;
        public static ListenIn_Return m_ListenInReturn = null;
        public static BusyOverride_Return m_BusyOverrideReturn = null;
        public static TakeOver_Return m_TakeOverReturn = null;
        public static GetAgentLoginStatus_Return m_GetAgentLoginStatusReturn = null;
        public static ICDGroupLogin_Return m_ICDGroupLoginReturn = null;
        public static ICDGroupLogout_Return m_ICDGroupLogoutReturn = null;
        public static GetCAEnabledICDGroupList_Return m_GetCAEnabledICDGroupListReturn = null;
        public static StartMonitorICDGroup_Return m_StartMonitorICDGroupReturn = null;
        public static StopMonitorICDGroup_Return m_StopMonitorICDGroupReturn = null;
        public static ResetReportICDGroup_Return m_ResetReportICDGroupReturn = null;
        /// <summary>
        /// The next five slots carry event payloads (agent login status, ICD group monitor and
        /// report, all-agent login status, LAN disconnect). They still sit in the result region and
        /// are registered through setters that end in Event_Result rather than _Event.
        /// </summary>
        public static AgentLoginStatusEvent_Return m_AgentLoginStatusEventReturn = null;
        public static ICDGroupMonitorEvent_Return m_ICDGroupMonitorEventReturn = null;
        public static ICDGroupReportEvent_Return m_ICDGroupReportEventReturn = null;
        public static AllAgentLoginStatusEvent_Return m_AllAgentLoginStatusEventReturn = null;
        public static LANDisconnectedEvent_Return m_LANDisconnectedEventReturn = null;
        public static GetPagingGroup_Return m_GetPagingGroupReturn = null;
        public static GetExternalPager_Return m_GetExternalPagerReturn = null;
        public static SetWrapUp_Return m_SetWrapUpReturn = null;
        public static CancelWrapUp_Return m_CancelWrapUpReturn = null;
        public static GetCAServerComContactList_Return m_GetCAServerComContactListReturn = null;
        public static SetCAServerComContactList_Return m_SetCAServerComContactListReturn = null;
        public static GetCAServerFunctionList_Return m_GetCAServerFunctionListReturn = null;
        public static SetCAServerFunctionList_Return m_SetCAServerFunctionListReturn = null;
        public static SetCAServerLdapInfoList_Return m_SetCAServerLdapInfoListReturn = null;
        public static SetCAServerScheduleList_Return m_SetCAServerScheduleListReturn = null;
        public static GetCAServerDataRevision_Return m_GetCAServerDataRevisionReturn = null;
        public static GetCAServerSystemAlarm_Return m_GetCAServerSystemAlarmReturn = null;
        public static GetCAServerVMInfo_Return m_GetCAServerVMInfoReturn = null;
        public static GetCAServerDialModification_Return m_GetCAServerDialModificationReturn = null;
        public static SetCAServerWebLogonSecurity_Return m_SetCAServerWebLogonSecurityReturn = null;
        public static CAServerVerifyLogin_Return m_CAServerVerifyLoginReturn = null;
        public static CAServerCOSManagerSetting_Return m_CAServerCOSManagerSettingReturn = null;
        public static SetCAServerUserProfile_Return m_SetCAServerUserProfileReturn = null;
        public static GetCAServerUserProfile_Return m_GetCAServerUserProfileReturn = null;
        public static GetCAServerNetworkDepartment_Return m_GetCAServerNetworkDepartmentReturn = null;
        public static GetCAServerScheduleList_Return m_GetCAServerScheduleListReturn = null;
        public static GetCAServerFunctionName_Return m_GetCAServerFunctionNameReturn = null;
        public static GetCAServerLdapInfo_Return m_GetCAServerLdapInfoReturn = null;
        public static CallBackInvoke_Return m_CallBackInvokeReturn = null;
        public static ButtonPress_Return m_ButtonPressReturn = null; 
        public static GetSystemDataInfoWakeUp_Return m_GetSystemDataInfoWakeUpReturn = null;
        public static GetSystemDataInfoCallLockLog_Return m_GetSystemDataInfoCallLockLogReturn = null;
        public static GetSystemDataInfoRemoteLock_Return m_GetSystemDataInfoRemoteLockReturn = null;
        public static SetSystemDataInfoWakeUp_Return m_SetSystemDataInfoWakeUpReturn = null;
        public static SetSystemDataInfoRemoteLock_Return m_SetSystemDataInfoRemoteLockReturn = null;
        public static SetSystemDataPasswordClear_Return m_SetSystemDataPasswordClearReturn = null; 
        public static GetCAServerMissedCall_Return m_GetCAServerMissedCallReturn = null;
        public static GetCAServerOtherCAServersInfo_Return m_GetCAServerOtherCAServersInfoReturn = null;
        public static SetCAServerFunctionName_Return m_SetCAServerFunctionNameReturn = null;
        public static GetCAServerLicenseInfo_Return m_GetCAServerLicenseInfoReturn = null;
        /// <summary>
        /// This slot, and the two Get... slots just below it, drop the Return suffix that the other
        /// result slots use. Their setters are GetGenericServerVersion_Result,
        /// GetDeviceLocation_Result and GetNetworkInterfaceDeviceList_Result.
        /// </summary>
        public static GetGenericServerVersion_Return m_GetGenericServerVersion = null;
        public static GetUMGroupList_Return m_GetUMGroupListReturn = null;
        public static GetUMGroupMember_Return m_GetUMGroupMemberReturn = null;
        public static GetDeviceLocation_Return m_GetDeviceLocation = null;
        public static GetNetworkInterfaceDeviceList_Return m_GetNetworkInterfaceDeviceList = null;
        #endregion

        #region PBX事件処理
        /// <summary>
        /// The event slots in this region are filled by the setters ending in Event_Event. Like the
        /// result slots, each holds one delegate and is null until registered.
        /// </summary>
        public static AbsentMessage_Event m_AbsentMessageEvent = null;
        public static CALogout_Event m_CALogoutEvent = null;
        public static SystemDataChanged_Event m_SystemDataChangedEvent = null;
        public static DeviceLineStatus_Event m_DeviceLineStatusEvent = null;
        public static MessageWaiting_Event m_MessageWaitingEvent = null;
        public static LocalAlarm_Event m_LocalAlarmEvent = null;
        public static CAServerContactAvailability_Event m_CAServerContactAvailabilityEvent = null;
        public static CAServerDataChanged_Event m_CAServerDataChangedEvent = null;
        public static RingStatus_Event m_RingStatusEvent = null;
        public static CALoginState_Event m_CALoginStateEvent = null;
        public static DeviceCallStatus_Event m_DeviceCallStatusEvent = null;
        public static ServiceCompletionFailure_Event m_ServiceCompletionFailureEvent = null;
        public static ButtonPress_Event m_ButtonPressEvent = null;
        public static BackInService_Event m_BackInServiceEvent = null;
        public static OutOfService_Event m_OutOfServiceEvent = null; 
        public static DeviceServiceStatus_Event m_DeviceServiceStatusEvent = null;
        public static LocationStatus_Event m_LocationStatusEvent = null;
        #endregion

        #region API Event Objects
        /// <summary>
        /// This slot is the only callback invoked inside this class, by InvokeAPIErrorEvent. It
        /// must be registered through APIErrorEvent_Event before that method runs.
        /// </summary>
        public static APIError_Event m_APIErrorEvent = null;
        public static CallBackNotification_Event m_CallBackNotificationEvent = null;
        public static SpeedDialChange_Event m_SpeedDialChangeEvent = null;
        public static GetScheduleList_Event m_GetScheduleListEvent = null;
        public static CAServerRestart_Event m_CAServerRestartEvent = null;
        /// <summary>
        /// The connected and disconnected slots use different delegate types, but both types take
        /// the same payload type, CAServerPBXConnectEvent. A handler method with that parameter can
        /// therefore be registered for both.
        /// </summary>
        public static PBXConnected_Event m_PBXConnectedEvent = null;
        public static PBXDisconnected_Event m_PBXDisconnectedEvent = null;
        #endregion

        #region API New Object functions
        /// <summary>
        /// This delegate takes a List of SystemSpeedDial entries directly rather than a single
        /// result object like most other _Return types.
        /// </summary>
        public static GetAllTenantSystemSpeedDial_Return m_GetAllTenantSystemSpeedDialReturn = null;
        /// <summary>
        /// The four conference-group slots typed PBXEventHandler use a delegate type not declared
        /// in this class. Their handler signature is whatever that type declares, not a
        /// per-operation delegate from the list below.
        /// </summary>
        public static PBXEventHandler m_StartConfGroupMonitorReturn = null;
        public static PBXEventHandler m_StopConfGroupMonitorReturn = null;
        public static GetConfGroupCallMode_Return m_GetConfGroupCallModeReturn = null;
        public static GetConfGroupList_Return m_GetConfGroupListReturn = null;
        public static GetConfGroupMemberList_Return m_GetConfGroupMemberListReturn = null;
        public static PBXEventHandler m_SetConfGroupFunctionListReturn = null;
        public static GetCOSSettingList_Return m_GetCOSSettingListReturn = null;
        public static GetCentralizedVMList_Return m_GetCentralizedVMListReturn = null;
        public static GetPbxNumber_Return m_GetPbxNumberReturn = null;
        public static GetConfGroupAttendeeList_Return m_GetConfGroupAttendeeListReturn = null;
        public static PBXEventHandler m_SetConfGroupFlowStatusReturn = null;
        #endregion


        #region API New Object events functions
        /// <summary>
        /// Filled by GetAllWakeup_Result, GetAllCallLockLog_Result and GetAllRemoteLock_Result. The
        /// matching requests, such as GetAllWakeup(ascId), take only an association ID and register
        /// no request ID here.
        /// </summary>
        public static GetAllWakeup_Return m_GetAllWakeupReturn = null;
        public static GetAllCallLockLog_Return m_GetAllCallLockLogReturn = null;
        public static GetAllRemoteLock_Return m_GetAllRemoteLockReturn = null; 
        #endregion

        #region PBXコールステータス
        /// <summary>
        /// The call-status slots are filled by the CallStatus...Event setters near the end of the
        /// class, which have no _Event suffix. CallBackMessage and CallInformation use
        /// CallBackMessageEvent_Event and CallInformationEvent_Event.
        /// </summary>
        public static CallBackMessage_Event m_CallBackMessageEvent = null;
        public static CallInformation_Event m_CallInformationEvent = null;
        public static ConfGroupStatus_Event m_ConfGroupStatusEvent = null;
        public static ConfGroupFlowStatus_Event m_ConfGroupFlowStatusEvent = null;
        /// <summary>
        /// The field name is spelled m_CallSatusConferencedEvent. The setter
        /// CallStatusConferencedEvent fills it, so code reading the slot must use this exact
        /// spelling.
        /// </summary>
        public static CallStatusConferenced_Event m_CallSatusConferencedEvent = null;
        public static CallStatusConnectionCleared_Event m_CallStatusConnectionClearedEvent = null;
        public static CallStatusDelivered_Event m_CallStatusDeliveredEvent = null;
        public static CallStatusDiverted_Event m_CallStatusDivertedEvent = null;
        public static CallStatusEstablished_Event m_CallStatusEstablishedEvent = null;
        public static CallStatusFailed_Event m_CallStatusFailedEvent = null;
        public static CallStatusHeld_Event m_CallStatusHeldEvent = null;
        public static CallStatusOriginated_Event m_CallStatusOriginatedEvent = null;
        public static CallStatusRetrieved_Event m_CallStatusRetrievedEvent = null;
        public static CallStatusServiceInitiated_Event m_CallStatusServiceInitiatedEvent = null;
        public static CallStatusTransferred_Event m_CallStatusTransferredEvent = null;
        public static CallStatusUnconferenced_Event m_CallStatusUnconferencedEvent = null;
        #endregion


        #region Multi Request ID functions
        /// <summary>
        /// This holds the last call ID that ClearConnection forwarded. Both ClearConnection
        /// overloads read and write it under locker, and they use it to skip a second clear request
        /// for the same call ID in a row.
        /// </summary>
        public static string strRequestCallID = null;
        #endregion

        #region General Functions
        /// <summary>
        /// Filled by GetGenericNetworkServerID_Result. It is the callback for the
        /// GetGenericNetworkServerID requests further down.
        /// </summary>
        public static GetGenericNetworkServerID_Return m_GetGenericNetworkServerID = null;
        #endregion
        #endregion

        #region 外部アクセス可能関数
        #region 初期化・状態
        /// <summary>
        /// The new CClientEngineMain is not stored, so only the work done in its constructor takes
        /// effect. Calling this method again constructs another instance.
        /// </summary>
        public static void initCallBack()
        {
            // The constructed object is discarded at once. Any wiring it does must happen inside
            // its constructor.
            new CClientEngineMain();
        }
        /// <summary>
        /// This property can only be written. The value goes straight into the static
        /// CClientEngineMain.IsAcquisitionState, so it changes engine-wide state rather than
        /// anything held in this class.
        /// </summary>
        public static bool IsAcquisitionState
        {
            set
            {
                CClientEngineMain.IsAcquisitionState = value;
            }
        }
        /// <summary>
        /// This property reads and writes CClientEngineMain.IsNetworkAcquisitionState directly.
        /// Nothing is cached here, so a get always reflects the current engine-wide value.
        /// </summary>
        public static bool IsNetworkAcquisitionState
        {
            get
            {
                return CClientEngineMain.IsNetworkAcquisitionState;
            }
            set
            {
                CClientEngineMain.IsNetworkAcquisitionState = value;
            }
        }
        /// <summary>
        /// This runs without taking locker. It clears the queue held by the CAPIReqController
        /// singleton, so requests already queued there through other paths are dropped as well.
        /// </summary>
        public static void ClearAllPendingAPIRequest()
        {
            CAPIReqController.GetInstance.ClearAPIQueue();
        }
        #endregion

        #region 結果通知登録
        /// <summary>
        /// Each _Result setter stores the given delegate in its slot, replacing any earlier
        /// handler. Passing null empties the slot. The setters do not take locker, so a
        /// registration can run while a locked request is in progress on another thread.
        /// </summary>
        public static void AnswerCall_Result(AnswerCall_Return funcPointer)
        {
            m_AnswerCallReturn = funcPointer;
        }
        public static void CALogin_Result(CALogin_Return funcPointer)
        {
            m_CALoginReturn = funcPointer;
        }
        public static void ClearConnection_Result(ClearConnection_Return funcPointer)
        {
            m_ClearConnectionReturn = funcPointer;
        }
        public static void DialDigits_Result(DialDigits_Return funcPointer)
        {
            m_DialDigitsReturn = funcPointer;
        }
        public static void GetCALoginState_Result(GetCALoginState_Return funcPointer)
        {
            m_GetCALoginStateReturn = funcPointer;
        }
        public static void GetSystemID_Result(GetSystemID_Return funcPointer)
        {
            m_GetSystemIDReturn = funcPointer;
        }
        public static void GetSystemInformation_Result(GetSystemInformation_Return funcPointer)
        {
            m_GetSystemInformationReturn = funcPointer;
        }
        public static void GetTimeService_Result(GetTimeService_Return funcPointer)
        {
            m_GetTimeServiceReturn = funcPointer;
        }
        public static void MakeCall_Result(MakeCall_Return funcPointer)
        {
            m_MakeCallReturn = funcPointer;
        }
        public static void StartCAMonitor_Result(StartCAMonitor_Return funcPointer)
        {
            m_StartCAMonitorReturn = funcPointer;
        }
        public static void StartMonitor_Result(StartMonitor_Return funcPointer)
        {
            m_StartMonitorReturn = funcPointer;
        }
        public static void StopMonitor_Result(StopMonitor_Return funcPointer)
        {
            m_StopMonitorReturn = funcPointer;
        }
        public static void CALogout_Result(CALogout_Return funcPointer)
        {
            m_CALogoutReturn = funcPointer;
        }
        public static void CallWaiting_Result(CallWaiting_Return funcPointer)
        {
            m_CallWaitingReturn = funcPointer;
        }
        public static void DNDOverride_Result(DNDOverride_Return funcPointer)
        {
            m_DNDOverrideReturn = funcPointer;
        }
        public static void CallBack_Result(CallBack_Return funcPointer)
        {
            m_CallBackReturn = funcPointer;
        }
        public static void GetFeatureList_Result(GetFeatureList_Return funcPointer)
        {
            m_GetFeatureListReturn = funcPointer;
        }
        public static void GetTrunkGroupList_Result(GetTrunkGroupList_Return funcPointer)
        {
            m_GetTrunkGroupListReturn = funcPointer;
        }
        public static void GetTrunkGroupMember_Result(GetTrunkGroupMember_Return funcPointer)
        {
            m_GetTrunkGroupMemberReturn = funcPointer;
        }
        public static void GetExtensionGroupList_Result(GetExtensionGroupList_Return funcPointer)
        {
            m_GetExtensionGroupListReturn = funcPointer;
        }
        public static void GetExtensionGroupMember_Result(GetExtensionGroupMember_Return funcPointer)
        {
            m_GetExtensionGroupMemberReturn = funcPointer;
        }
        public static void GetIncomingGroupList_Result(GetIncomingGroupList_Return funcPointer)
        {
            m_GetIncomingGroupListReturn = funcPointer;
        }
        public static void GetIncomingGroupMember_Result(GetIncomingGroupMember_Return funcPointer)
        {
            m_GetIncomingGroupmemberReturn = funcPointer;
        }
        public static void GetVMGroupList_Result(GetVMGroupList_Return funcPointer)
        {
            m_GetVMGroupListReturn = funcPointer;
        }
        public static void GetVMGroupMember_Result(GetVMGroupMember_Return funcPointer)
        {
            m_GetVMGroupMemberReturn = funcPointer;
        }
        public static void GetDoorphoneList_Result(GetDoorphoneList_Return funcPointer)
        {
            m_GetDoorphoneListReturn = funcPointer;
        }
        public static void GetExternalSensorList_Result(GetExternalSensorList_Return funcPointer)
        {
            m_GetExternalSensorListReturn = funcPointer;
        }
        public static void GetSVMList_Result(GetSVMList_Return funcPointer)
        {
            m_GetSVMListReturn = funcPointer;
        }
        public static void GetAbsentMessage_Result(GetAbsentMessage_Return funcPointer)
        {
            m_GetAbsentMessageReturn = funcPointer;
        }
        public static void GetAllAbsentMessage_Result(GetAllAbsentMessage_Return funcPointer)
        {
            m_GetAllAbsentMessageReturn = funcPointer;
        }
        /// <summary>
        /// This fills m_GetAllSxdpMasterReturn. The request that pairs with it is
        /// GetAllSxdpMasterExtension(ascID).
        /// </summary>
        public static void GetAllSxdpMaster_Result(GetAllSxdpMasterExtension_Return funcPointer)
        {
            m_GetAllSxdpMasterReturn = funcPointer;
        }
        public static void GetFwdDnd_Result(GetFwdDnd_Return funcPointer)
        {
            m_GetFwdDndReturn = funcPointer;
        }
        public static void GetAllFwdDnd_Result(GetAllFwdDnd_Return funcPointer)
        {
            m_GetAllFwdDndReturn = funcPointer;
        }
        public static void GetSystemSpeedDial_Result(GetSystemSpeedDial_Return funcPointer)
        {
            m_GetSystemSpeedDialReturn = funcPointer;
        }
        public static void SetCAIPAddress_Result(SetCAIPAddress_Return funcPointer)
        {
            m_SetCAIPAddressReturn = funcPointer;
        }
        public static void GetBroadcastGroupList_Result(GetBroadcastGroupList_Return funcPointer)
        {
            m_GetBroadcastGroupListReturn = funcPointer;
        }
        public static void GetBroadcastGroupMember_Result(GetBroadcastGroupMember_Return funcPointer)
        {
            m_GetBroadcastGroupMemberReturn = funcPointer;
        }
        public static void GetMessageWaiting_Result(GetMessageWaiting_Return funcPointer)
        {
            m_GetMessageWaitingReturn = funcPointer;
        }
        public static void GetICDGroupLoginLogoutState_Result(GetICDGroupLoginLogoutState_Return funcPointer)
        {
            m_GetICDGroupLoginLogoutStateReturn = funcPointer;
        }
        public static void GetSupervisorReport_Result(GetSupervisorReport_Return funcPointer)
        {
            m_GetSupervisorReportReturn = funcPointer;
        }
        public static void GetExtDevData_Result(GetExtDevData_Return funcPointer)
        {
            m_GetExtDevDataReturn = funcPointer;
        }
        public static void GetParkDevice_Result(GetParkDevice_Return funcPointer)
        {
            m_GetParkDeviceReturn = funcPointer;
        }
        public static void ChangeLoginPassword_Result(ChangeLoginPassword_Return funcPointer)
        {
            m_ChangeLoginPasswordReturn = funcPointer;
        }
        public static void SetAbsentMessage_Result(SetAbsentMessage_Return funcPointer)
        {
            m_SetAbsentMessageReturn = funcPointer;
        }
        public static void SetFwdDnd_Result(SetFwdDnd_Return funcPointer)
        {
            m_SetFwdDndReturn = funcPointer;
        }
        public static void SetSystemSpeedDial_Result(SetSystemSpeedDial_Return funcPointer)
        {
            m_SetSystemSpeedDialReturn = funcPointer;
        }
        public static void LeaveMessageWaiting_Result(LeaveMessageWaiting_Return funcPointer)
        {
            m_LeaveMessageWaitingReturn = funcPointer;
        }
        public static void CallPickup_Result(CallPickup_Return funcPointer)
        {
            m_CallPickupReturn = funcPointer;
        }
        public static void GetCallInfo_Result(GetCallInfo_Return funcPointer)
        {
            m_GetCallInfoReturn = funcPointer;
        }
        public static void PrepareTransfer_Result(PrepareTransfer_Return funcPointer)
        {
            m_PrepareTransferReturn = funcPointer;
        }
        public static void TransferCall_Result(TransferCall_Return funcPointer)
        {
            m_TransferCallReturn = funcPointer;
        }
        public static void HoldCall_Result(HoldCall_Return funcPointer)
        {
            m_HoldCallReturn = funcPointer;
        }
        public static void PrepareConference_Result(PrepareConference_Return funcPointer)
        {
            m_PrepareConferenceReturn = funcPointer;
        }
        public static void ConferenceCall_Result(ConferenceCall_Return funcPointer)
        {
            m_ConferenceCallReturn = funcPointer;
        }
        public static void ParkCall_Result(ParkCall_Return funcPointer)
        {
            m_ParkCallReturn = funcPointer;
        }
        public static void TransferToVM_Result(TransferToVM_Return funcPointer)
        {
            m_TransferToVMReturn = funcPointer;
        }
        public static void TwoWayRec_Result(TwoWayRec_Return funcPointer)
        {
            m_TwoWayRecReturn = funcPointer;
        }
        public static void SendDTMF_Result(SendDTMF_Return funcPointer)
        {
            m_SendDTMFReturn = funcPointer;
        }
        public static void SendFlash_Result(SendFlash_Return funcPointer)
        {
            m_SendFlashReturn = funcPointer;
        }
        public static void SplitCall_Result(SplitCall_Return funcPointer)
        {
            m_SplitCallReturn = funcPointer;
        }
        public static void RetrieveCall_Result(RetrieveCall_Return funcPointer)
        {
            m_RetrieveCallReturn = funcPointer;
        }
        public static void ParkRetrieve_Result(ParkRetrieve_Return funcPointer)
        {
            m_ParkRetrieveReturn = funcPointer;
        }
        public static void DoorOpen_Result(DoorOpen_Return funcPointer)
        {
            m_DoorOpenReturn = funcPointer;
        }
        public static void TollChange_Result(TollChange_Return funcPointer)
        {
            m_TollChangeReturn = funcPointer;
        }
        public static void SetTimeService_Result(SetTimeService_Return funcPointer)
        {
            m_SetTimeServiceReturn = funcPointer;
        }
        public static void GetCAIPAddress_Result(GetCAIPAddress_Return funcPointer)
        {
            m_GetCAIPAddressReturn = funcPointer;
        }
        public static void GetSystemDataInfoCOS_Result(GetSystemDataInfoCOS_Return funcPointer)
        {
            m_GetSystemDataInfoCOSReturn = funcPointer;
        }
        public static void GetAllTenantSystemSpeedDialRevision_Result(GetAllTenantSystemSpeedDialRevision_Return funcPointer)
        {
            m_GetAllTenantSystemSpeedDialRevisionReturn = funcPointer;
        }
        public static void DeleteMessageWaiting_Result(DeleteMessageWaiting_Return funcPointer)
        {
            m_DeleteMessageWaitingReturn = funcPointer;
        }
        public static void RedirectCall_Result(RedirectCall_Return funcPointer)
        {
            m_RedirectCallReturn = funcPointer;
        }
        public static void ListenIn_Result(ListenIn_Return funcPointer)
        {
            m_ListenInReturn = funcPointer;
        }
        public static void BusyOverride_Result(BusyOverride_Return funcPointer)
        {
            m_BusyOverrideReturn = funcPointer;
        }
        public static void TakeOver_Result(TakeOver_Return funcPointer)
        {
            m_TakeOverReturn = funcPointer;
        }
        public static void GetAgentLoginStatus_Result(GetAgentLoginStatus_Return funcPointer)
        {
            m_GetAgentLoginStatusReturn = funcPointer;
        }
        public static void ICDGroupLogin_Result(ICDGroupLogin_Return funcPointer)
        {
            m_ICDGroupLoginReturn = funcPointer;
        }
        public static void ICDGroupLogout_Result(ICDGroupLogout_Return funcPointer)
        {
            m_ICDGroupLogoutReturn = funcPointer;
        }
        public static void GetCAEnabledICDGroupList_Result(GetCAEnabledICDGroupList_Return funcPointer)
        {
            m_GetCAEnabledICDGroupListReturn = funcPointer;
        }
        public static void StartMonitorICDGroup_Result(StartMonitorICDGroup_Return funcPointer)
        {
            m_StartMonitorICDGroupReturn = funcPointer;
        }
        public static void StopMonitorICDGroup_Result(StopMonitorICDGroup_Return funcPointer)
        {
            m_StopMonitorICDGroupReturn = funcPointer;
        }
        public static void ResetReportICDGroup_Result(ResetReportICDGroup_Return funcPointer)
        {
            m_ResetReportICDGroupReturn = funcPointer;
        }
        /// <summary>
        /// This and the next four setters register event payload handlers through _Result-named
        /// methods. AgentLoginStatus, ICDGroupMonitor, ICDGroupReport, AllAgentLoginStatus and
        /// LANDisconnected all follow the same single-slot assignment.
        /// </summary>
        public static void AgentLoginStatusEvent_Result(AgentLoginStatusEvent_Return funcPointer)
        {
            m_AgentLoginStatusEventReturn = funcPointer;
        }
        public static void ICDGroupMonitorEvent_Result(ICDGroupMonitorEvent_Return funcPointer)
        {
            m_ICDGroupMonitorEventReturn = funcPointer;
        }
        public static void ICDGroupReportEvent_Result(ICDGroupReportEvent_Return funcPointer)
        {
            m_ICDGroupReportEventReturn = funcPointer;
        }
        public static void AllAgentLoginStatusEvent_Result(AllAgentLoginStatusEvent_Return funcPointer)
        {
            m_AllAgentLoginStatusEventReturn = funcPointer;
        }
        public static void LANDisconnectedEvent_Result(LANDisconnectedEvent_Return funcPointer)
        {
            m_LANDisconnectedEventReturn = funcPointer;
        }
        public static void GetPagingGroup_Result(GetPagingGroup_Return funcPointer)
        {
            m_GetPagingGroupReturn = funcPointer;
        }
        public static void GetExternalPager_Result(GetExternalPager_Return funcPointer)
        {
            m_GetExternalPagerReturn = funcPointer;
        }
        public static void SetWrapUp_Result(SetWrapUp_Return funcPointer)
        {
            m_SetWrapUpReturn = funcPointer;
        }
        public static void CancelWrapUp_Result(CancelWrapUp_Return funcPointer)
        {
            m_CancelWrapUpReturn = funcPointer;
        }
        public static void GetCAServerComContactList_Result(GetCAServerComContactList_Return funcPointer)
        {
            m_GetCAServerComContactListReturn = funcPointer;
        }
        public static void SetCAServerComContactList_Result(SetCAServerComContactList_Return funcPointer)
        {
            m_SetCAServerComContactListReturn = funcPointer;
        }
        public static void GetCAServerFunctionList_Result(GetCAServerFunctionList_Return funcPointer)
        {
            m_GetCAServerFunctionListReturn = funcPointer;
        }
        public static void SetCAServerFunctionList_Result(SetCAServerFunctionList_Return funcPointer)
        {
            m_SetCAServerFunctionListReturn = funcPointer;
        }
        public static void SetCAServerLdapInfoList_Result(SetCAServerLdapInfoList_Return funcPointer)
        {
            m_SetCAServerLdapInfoListReturn = funcPointer;
        }
        public static void SetCAServerScheduleList_Result(SetCAServerScheduleList_Return funcPointer)
        {
            m_SetCAServerScheduleListReturn = funcPointer;
        }
        public static void GetCAServerDataRevision_Result(GetCAServerDataRevision_Return funcPointer)
        {
            m_GetCAServerDataRevisionReturn = funcPointer;
        }
        public static void GetCAServerSystemAlarm_Result(GetCAServerSystemAlarm_Return funcPointer)
        {
            m_GetCAServerSystemAlarmReturn = funcPointer;
        }
        public static void GetCAServerVMInfo_Result(GetCAServerVMInfo_Return funcPointer)
        {
            m_GetCAServerVMInfoReturn = funcPointer;
        }
        public static void GetCAServerDialModification_Result(GetCAServerDialModification_Return funcPointer)
        {
            m_GetCAServerDialModificationReturn = funcPointer;
        }
        public static void SetCAServerWebLogonSecurity_Result(SetCAServerWebLogonSecurity_Return funcPointer)
        {
            m_SetCAServerWebLogonSecurityReturn = funcPointer;
        }
        public static void CAServerVerifyLogin_Result(CAServerVerifyLogin_Return funcPointer)
        {
            m_CAServerVerifyLoginReturn = funcPointer;
        }
        public static void CAServerCOSManagerSetting_Result(CAServerCOSManagerSetting_Return funcPointer)
        {
            m_CAServerCOSManagerSettingReturn = funcPointer;
        }
        public static void SetCAServerUserProfile_Result(SetCAServerUserProfile_Return funcPointer)
        {
            m_SetCAServerUserProfileReturn = funcPointer;
        }
        public static void GetCAServerUserProfile_Result(GetCAServerUserProfile_Return funcPointer)
        {
            m_GetCAServerUserProfileReturn = funcPointer;
        }
        public static void GetCAServerNetworkDepartment_Result(GetCAServerNetworkDepartment_Return funcPointer)
        {
            m_GetCAServerNetworkDepartmentReturn = funcPointer;
        }
        public static void GetCAServerScheduleList_Result(GetCAServerScheduleList_Return funcPointer)
        {
            m_GetCAServerScheduleListReturn = funcPointer;
        }
        public static void GetCAServerFunctionName_Result(GetCAServerFunctionName_Return funcPointer)
        {
            m_GetCAServerFunctionNameReturn = funcPointer;
        }
        public static void GetCAServerLdapInfo_Result(GetCAServerLdapInfo_Return funcPointer)
        {
            m_GetCAServerLdapInfoReturn = funcPointer;
        }
        public static void CallBackInvoke_Result(CallBackInvoke_Return funcPointer)
        {
            m_CallBackInvokeReturn = funcPointer;
        }
        public static void ButtonPress_Result(ButtonPress_Return funcPointer)
        {
            m_ButtonPressReturn = funcPointer;
        }
        public static void GetSystemDataInfoWakeUp_Result(GetSystemDataInfoWakeUp_Return funcPointer)
        {
            m_GetSystemDataInfoWakeUpReturn = funcPointer;
        }
        public static void GetSystemDataInfoCallLockLog_Result(GetSystemDataInfoCallLockLog_Return funcPointer)
        {
            m_GetSystemDataInfoCallLockLogReturn = funcPointer;
        }
        public static void GetSystemDataInfoRemoteLock_Result(GetSystemDataInfoRemoteLock_Return funcPointer)
        {
            m_GetSystemDataInfoRemoteLockReturn = funcPointer;
        }
        public static void SetSystemDataInfoWakeUp_Result(SetSystemDataInfoWakeUp_Return funcPointer)
        {
            m_SetSystemDataInfoWakeUpReturn = funcPointer;
        }
        public static void SetSystemDataInfoRemoteLock_Result(SetSystemDataInfoRemoteLock_Return funcPointer)
        {
            m_SetSystemDataInfoRemoteLockReturn = funcPointer;
        }
        public static void SetSystemDataPasswordClear_Result(SetSystemDataPasswordClear_Return funcPointer)
        {
            m_SetSystemDataPasswordClearReturn = funcPointer;
        }
        public static void GetCAServerMissedCall_Result(GetCAServerMissedCall_Return funcPointer)
        {
            m_GetCAServerMissedCallReturn = funcPointer;
        }
        public static void GetCAServerOtherCAServersInfo_Result(GetCAServerOtherCAServersInfo_Return funcPointer)
        {
            m_GetCAServerOtherCAServersInfoReturn = funcPointer;
        }
        public static void SetCAServerFunctionName_Result(SetCAServerFunctionName_Return funcPointer)
        {
            m_SetCAServerFunctionNameReturn = funcPointer;
        }
        public static void GetCAServerLicenseInfo_Result(GetCAServerLicenseInfo_Return funcPointer)
        {
            m_GetCAServerLicenseInfoReturn = funcPointer;
        }
        /// <summary>
        /// From here on, setters ending in Event_Event fill the event slots. They use the same
        /// replace-on-assign rule as the result setters.
        /// </summary>
        public static void CAServerContactAvailabilityEvent_Event(CAServerContactAvailability_Event funcPointer)
        {
            m_CAServerContactAvailabilityEvent = funcPointer;
        }
        public static void CAServerDataChangedEvent_Event(CAServerDataChanged_Event funcPointer)
        {
            m_CAServerDataChangedEvent = funcPointer;
        }
        public static void CallBackNotificationEvent_Event(CallBackNotification_Event funcPointer)
        {
            m_CallBackNotificationEvent = funcPointer;
        }
        public static void GetScheduleListEvent_Event(GetScheduleList_Event funcPointer)
        {
            m_GetScheduleListEvent = funcPointer;
        }
        public static void GetAllTenantSystemSpeedDial_Result(GetAllTenantSystemSpeedDial_Return funcPointer)
        {
            m_GetAllTenantSystemSpeedDialReturn = funcPointer;
        }
        /// <summary>
        /// The argument is a PBXEventHandler, so any method matching that type can be stored. The
        /// same applies to StopConfGroupMonitor_Result, SetConfGroupFunctionList_Result and
        /// SetConfGroupFlowStatus_Result.
        /// </summary>
        public static void StartConfGroupMonitor_Result(PBXEventHandler funcPointer)
        {
            m_StartConfGroupMonitorReturn = funcPointer;
        }
        public static void StopConfGroupMonitor_Result(PBXEventHandler funcPointer)
        {
            m_StopConfGroupMonitorReturn = funcPointer;
        }
        public static void GetConfGroupCallMode_Result(GetConfGroupCallMode_Return funcPointer)
        {
            m_GetConfGroupCallModeReturn = funcPointer;
        }
        public static void GetConfGroupList_Result(GetConfGroupList_Return funcPointer)
        {
            m_GetConfGroupListReturn = funcPointer;
        }
        public static void GetConfGroupMemberList_Result(GetConfGroupMemberList_Return funcPointer)
        {
            m_GetConfGroupMemberListReturn = funcPointer;
        }
        public static void SetConfGroupFunctionList_Result(PBXEventHandler funcPointer)
        {
            m_SetConfGroupFunctionListReturn = funcPointer;
        }
        public static void GetCOSSettingList_Result(GetCOSSettingList_Return funcPointer)
        {
            m_GetCOSSettingListReturn = funcPointer;
        }
        public static void GetCentralizedVMList_Result(GetCentralizedVMList_Return funcPointer)
        {
            m_GetCentralizedVMListReturn = funcPointer;
        }
        public static void GetPbxNumber_Result(GetPbxNumber_Return funcPointer)
        {
            m_GetPbxNumberReturn = funcPointer;
        }
        public static void GetConfGroupAttendeeList_Result(GetConfGroupAttendeeList_Return funcPointer)
        {
            m_GetConfGroupAttendeeListReturn = funcPointer;
        }
        public static void SetConfGroupFlowStatus_Result(PBXEventHandler funcPointer)
        {
            m_SetConfGroupFlowStatusReturn = funcPointer;
        }
        public static void CALogoutEvent_Event(CALogout_Event funcPointer)
        {
            m_CALogoutEvent = funcPointer;
        }
        public static void SystemDataChangedEvent_Event(SystemDataChanged_Event funcPointer)
        {
            m_SystemDataChangedEvent = funcPointer;
        }
        public static void DeviceLineStatusEvent_Event(DeviceLineStatus_Event funcPointer)
        {
            m_DeviceLineStatusEvent = funcPointer;
        }
        public static void MessageWaitingEvent_Event(MessageWaiting_Event funcPointer)
        {
            m_MessageWaitingEvent = funcPointer;
        }
        public static void LocalAlarmEvent_Event(LocalAlarm_Event funcPointer)
        {
            m_LocalAlarmEvent = funcPointer;
        }
        public static void RingStatusEvent_Event(RingStatus_Event funcPointer)
        {
            m_RingStatusEvent = funcPointer;
        }
        public static void CALoginStateEvent_Event(CALoginState_Event funcPointer)
        {
            m_CALoginStateEvent = funcPointer;
        }
        public static void DeviceCallStatusEvent_Event(DeviceCallStatus_Event funcPointer)
        {
            m_DeviceCallStatusEvent = funcPointer;
        }
        public static void ServiceCompletionFailureEvent_Event(ServiceCompletionFailure_Event funcPointer)
        {
            m_ServiceCompletionFailureEvent = funcPointer;
        }
        public static void ButtonPressEvent_Event(ButtonPress_Event funcPointer)
        {
            m_ButtonPressEvent = funcPointer;
        }
        public static void BackInServiceEvent_Event(BackInService_Event funcPointer)
        {
            m_BackInServiceEvent = funcPointer;
        }
        public static void OutOfServiceEvent_Event(OutOfService_Event funcPointer)
        {
            m_OutOfServiceEvent = funcPointer;
        }
        public static void DeviceServiceStatusEvent_Event(DeviceServiceStatus_Event funcPointer)
        {
            m_DeviceServiceStatusEvent = funcPointer;
        }
        public static void APIErrorEvent_Event(APIError_Event funcPointer)
        {
            m_APIErrorEvent = funcPointer;
        }
        /// <summary>
        /// This builds an APIError payload that carries only reqID and hands it straight to the
        /// registered handler. Because invoking a null delegate throws NullReferenceException,
        /// APIErrorEvent_Event must have stored a handler first.
        /// </summary>
        public static void InvokeAPIErrorEvent(int reqID)
        {
            // A fresh payload is created on each call, so handlers never share an APIError
            // instance between invocations.
            CDataStrucPBXEvent.APIError apiError = new CDataStrucPBXEvent.APIError();
            apiError.reqID = reqID;
            // The handler runs synchronously on the caller's thread, without locker. An exception
            // in the handler propagates out of InvokeAPIErrorEvent.
            m_APIErrorEvent(apiError);
        }
        public static void SpeedDialChangeEvent_Event(SpeedDialChange_Event funcPointer)
        {
            m_SpeedDialChangeEvent = funcPointer;
        }
        public static void CAServerRestartEvent_Event(CAServerRestart_Event funcPointer)
        {
            m_CAServerRestartEvent = funcPointer;
        }
        public static void PBXConnectedEvent_Event(PBXConnected_Event funcPointer)
        {
            m_PBXConnectedEvent = funcPointer;
        }
        public static void PBXDisconnectedEvent_Event(PBXDisconnected_Event funcPointer)
        {
            m_PBXDisconnectedEvent = funcPointer;
        }
        public static void GetAllWakeup_Result(GetAllWakeup_Return funcPointer)
        {
            m_GetAllWakeupReturn = funcPointer;
        }
        public static void GetAllCallLockLog_Result(GetAllCallLockLog_Return funcPointer)
        {
            m_GetAllCallLockLogReturn = funcPointer;
        }
        /// <summary>
        /// This fills the slot named m_GetSystemDataInfoSxdpMaster_Result. The matching request is
        /// GetSystemDataInfoSxdpMaster(strExtNo).
        /// </summary>
        public static void GetSystemDataInfoSxdpMaster_Result(GetSystemDataInfoSxdpMaster_Return funcPointer)
        {
            m_GetSystemDataInfoSxdpMaster_Result = funcPointer;
        }
        /// <summary>
        /// The parameter type is GetExchangeScheduleKeywordResult_Return, and it is stored in
        /// m_GetExchangeScheduleKeyword_Result.
        /// </summary>
        public static void GetExchangeScheduleKeywordList_Result(GetExchangeScheduleKeywordResult_Return funcPointer)
        {
            m_GetExchangeScheduleKeyword_Result = funcPointer;
        }
        public static void SetExchangeScheduleKeywordList_Result(SetExchangeScheduleKeywordList_Return funcPointer)
        {
            m_SetExchangeScheduleKeywordList_Result = funcPointer;
        }
        public static void GetAllRemoteLock_Result(GetAllRemoteLock_Return funcPointer)
        {
            m_GetAllRemoteLockReturn = funcPointer;
        }
        public static void CallBackMessageEvent_Event(CallBackMessage_Event funcPointer)
        {
            m_CallBackMessageEvent = funcPointer;
        }
        public static void AbsentMessageEvent_Event(AbsentMessage_Event funcPointer)
        {
            m_AbsentMessageEvent = funcPointer;
        }
        public static void ConfGroupStatusEvent_Event(ConfGroupStatus_Event funcPointer)
        {
            m_ConfGroupStatusEvent = funcPointer;
        }
        public static void ConfGroupFlowStatusEvent_Event(ConfGroupFlowStatus_Event funcPointer)
        {
            m_ConfGroupFlowStatusEvent = funcPointer;
        }
        public static void CallInformationEvent_Event(CallInformation_Event funcPointer)
        {
            m_CallInformationEvent = funcPointer;
        }
        #endregion

        #region Multi ID request Functions
        /// <summary>
        /// This forwards the answer request for callID to call control and returns its bool
        /// unchanged. No request ID is registered on this path, and no server association is
        /// passed.
        /// </summary>
        public static bool AnswerCall(string orgCallNumber, string callID)
        {
            lock (locker)
            {
                return m_EngCallControl.AnswerCall(orgCallNumber, callID);
            }
        }
        /// <summary>
        /// Login always targets ownServer through the PBX-control LogIn. Unlike CAServerLogin
        /// below, it registers no request ID here and has no network-server branch.
        /// </summary>
        public static bool CALogin(string orgCallNumber, string password, DataStructure.CDataStrucMain.AppTitle aptitle, string ipAddress, int port)
        {
            lock (locker)
            {
                return m_EngPBXControl.LogIn(orgCallNumber, password, aptitle, ipAddress, port,
                                            CDataStrucServerInfor.serverType.ownServer);
            }
        }
        /// <summary>
        /// This suppresses a repeat clear for the same call. Example: with strRequestCallID null,
        /// ClearConnection(n, d, "A") stores "A" and forwards. A second "A" returns true without
        /// forwarding. Then "B" forwards and stores "B", after which "A" forwards again, because
        /// only the last ID is remembered.
        /// </summary>
        public static bool ClearConnection(string clrCallNumber, int clrDeviceID, string callID)
        {
            lock (locker)
            {
                // A null or empty strRequestCallID always lets the request through. A null or
                // empty callID is stored as is, so it leaves strRequestCallID empty, and the next
                // call is forwarded whatever its ID.
                if (String.IsNullOrEmpty(strRequestCallID) || callID != strRequestCallID)
                {
                    // The ID is recorded before the forward. If ClearConnection then returns
                    // false, a retry with the same callID is still treated as a repeat and is
                    // skipped.
                    strRequestCallID = callID;
                    return m_EngCallControl.ClearConnection(clrCallNumber, clrDeviceID, callID);
                }
                // A suppressed request reports true, so the caller cannot tell it apart from a
                // forwarded request that succeeded.
                return true;
            }
        }
        /// <summary>
        /// This has the same repeat check as the overload above and shares strRequestCallID with
        /// it. A clear sent through either overload therefore suppresses the next identical callID
        /// in both.
        /// </summary>
        public static bool ClearConnection(string clrCallNumber, int clrDeviceID, string callID, out int RequestID)
        {
            lock (locker)
            {
                // RequestID is set before the check because an out parameter must be assigned on
                // every path. A suppressed call returns true with RequestID left at -1.
                RequestID = -1;
                if (String.IsNullOrEmpty(strRequestCallID) || callID != strRequestCallID)
                {
                    strRequestCallID = callID;
                    // On the forwarded path, call control assigns RequestID, which overwrites the
                    // -1.
                    return m_EngCallControl.ClearConnection(clrCallNumber, clrDeviceID, callID, out RequestID);
                }
                return true;
            }
        }
        /// <summary>
        /// This passes the digits for an existing call through to call control under the lock.
        /// There is no request ID and no server selection.
        /// </summary>
        public static bool DialDigits(string orgCallNumber, string callID, string dialNumber)
        {
            lock (locker)
            {
                return m_EngCallControl.DialDigits(orgCallNumber, callID, dialNumber);
            } 
        }
        /// <summary>
        /// This registers a GetCALoginState request ID against ownServer, then sends it with that
        /// ID, so the reply can be matched to this call through CRequestIdController.
        /// </summary>
        public static bool GetCALoginState(string orgCallNumber)
        {
            lock (locker)
            {
                // The ID is registered before the request is sent. That way it exists in
                // CRequestIdController before PBX control receives it.
                int iReqID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCALoginState,
                                                                     CDataStrucServerInfor.serverType.ownServer);
                return m_EngPBXControl.GetCALoginState(orgCallNumber, CDataStrucServerInfor.serverType.ownServer, iReqID);
            }
        }
        /// <summary>
        /// This is the same as the ownServer overload, except that the function ID is registered
        /// against the given ascId and the request goes to that association.
        /// </summary>
        public static bool GetCALoginState(string orgCallNumber, int ascId)
        {
            lock (locker)
            {
                int iReqID =
                    CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCALoginState, ascId);
                return m_EngPBXControl.GetCALoginState(orgCallNumber, ascId, iReqID);
            }
        }
        /// <summary>
        /// The caller supplies reqId, typically one obtained from GenerateReqID, so nothing is
        /// registered here. The ID is passed through as given.
        /// </summary>
        public static bool GetCALoginState(string orgCallNumber, int ascId, int reqId)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetCALoginState(orgCallNumber, ascId, reqId);
            }
        }
        /// <summary>
        /// The system ID request goes to ownServer with no request ID registration. The ascId
        /// overload below differs only in the target association.
        /// </summary>
        public static bool GetSystemID()
        {
            lock (locker)
            {
                return m_EngPBXControl.GetSystemID(CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetSystemID(int ascId)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetSystemID(ascId);
            }
        }
        /// <summary>
        /// The request carries no server or association argument, so the choice of target is left
        /// to PBX control.
        /// </summary>
        public static bool GetSystemInformation()
        {
            lock (locker)
            {
                return m_EngPBXControl.GetSystemInformation();
            }
        }
        /// <summary>
        /// This asks for the time-service state of one tenant on ownServer. tenantNo is passed
        /// through unchecked. The next overload routes the same request to ascId.
        /// </summary>
        public static bool GetTimeService(int tenantNo)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetTimeService(tenantNo, CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetTimeService(int tenantNo, int ascId)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetTimeService(tenantNo, ascId);
            }
        }
        /// <summary>
        /// This defaults the request type to RequestType.Normal and supplies no call ID. The
        /// overload below lets the caller choose the request type.
        /// </summary>
        public static bool MakeCall(string orgCallNumber, string calledNumber, string followMeNumber, string reserve)
        {
            lock (locker)
            {
                return m_EngCallControl.MakeCall(CDataStrucMain.RequestType.Normal, orgCallNumber, calledNumber,
                                                 followMeNumber, reserve);
            }
        }
        public static bool MakeCall(CDataStrucMain.RequestType requestType, string orgCallNumber, string calledNumber, string followMeNumber, string reserve)
        {
            lock (locker)
            {
                return m_EngCallControl.MakeCall(requestType, orgCallNumber, calledNumber, followMeNumber, reserve);
            }
        }
        /// <summary>
        /// The five-string overload adds CallID between orgCallNumber and calledNumber. Because
        /// every parameter is a string, swapping arguments still compiles, so callers must keep
        /// this order.
        /// </summary>
        public static bool MakeCall(string orgCallNumber, string CallID, string calledNumber, string followMeNumber, string reserve)
        {
            lock (locker)
            {
                return m_EngCallControl.MakeCall(CDataStrucMain.RequestType.Normal, orgCallNumber, CallID, calledNumber,
                                                 followMeNumber, reserve);
            }
        }
        /// <summary>
        /// This registers a StartCAMonitor request ID for ownServer and sends the monitor start
        /// with it. The three-argument overload takes an ID already obtained by the caller.
        /// </summary>
        public static bool StartCAMonitor(string orgCallNumber)
        {
            lock (locker)
            {
                int iReqID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.StartCAMonitor,
                                                                     CDataStrucServerInfor.serverType.ownServer);
                return m_EngPBXControl.StartCAMonitor(orgCallNumber, CDataStrucServerInfor.serverType.ownServer, iReqID);
            }
        }
        /// <summary>
        /// The request ID comes from the caller, so nothing is registered here. ascId selects the
        /// association.
        /// </summary>
        public static bool StartCAMonitor(string orgCallNumber, int ascId, int reqId)
        {
            lock (locker)
            {
                return m_EngPBXControl.StartCAMonitor(orgCallNumber, ascId, reqId);
            }
        }
        /// <summary>
        /// This starts monitoring orgCallNumber through PBX control. No server or request ID is
        /// passed.
        /// </summary>
        public static bool StartMonitor(string orgCallNumber)
        {
            lock (locker)
            {
                return m_EngPBXControl.StartMonitor(orgCallNumber);
            }
        }
        /// <summary>
        /// Unlike its neighbours, this forwards without taking locker. It can therefore run while
        /// another thread holds the lock inside a request method.
        /// </summary>
        public static bool StopMonitor()
        {
            return m_EngPBXControl.StopMonitor();
        }
        /// <summary>
        /// isAbort picks between CAAbort and a normal CALogout on ownServer. Either way, the bool
        /// from PBX control is returned.
        /// </summary>
        public static bool CALogout(bool isAbort)
        {
            lock (locker)
            {
                bool bRet = false;
                // The abort path also generates an event via GenerateRLREEvent, passing it the
                // abort result, so listeners hear about the logout whether CAAbort succeeded or
                // failed.
                if (isAbort)
                {
                    bRet = m_EngPBXControl.CAAbort(CDataStrucServerInfor.serverType.ownServer);
                    //CAAbortでは、CALogoutEventを受信しないので、代理でCALogoutEventを発行する。
                    CClientEngineMain.GenerateRLREEvent(CDataStrucServerInfor.serverType.ownServer, bRet);
                }
                else
                {
                    // A normal logout generates no event here.
                    bRet = m_EngPBXControl.CALogout(CDataStrucServerInfor.serverType.ownServer);
                }
                return bRet;
            }
        }
        /// <summary>
        /// This is the association-specific form of CALogout. On abort it generates the same event
        /// for ascId that the ownServer overload generates for ownServer.
        /// </summary>
        public static bool CALogout(int ascId, bool isAbort)
        {
            lock (locker)
            {
                bool bRet = false;
                if (isAbort)
                {
                    bRet = m_EngPBXControl.CAAbort(ascId);
                    CClientEngineMain.GenerateRLREEvent(ascId, bRet);
                }
                else
                {
                    bRet = m_EngPBXControl.CALogout(ascId);
                }
                return bRet;
            }
        }
        /// <summary>
        /// This forwards to call control's CallWating method and returns its result.
        /// </summary>
        public static bool CallWaiting(string orgCallNumber, string callID)
        {
            lock (locker)
            {
                return m_EngCallControl.CallWating(orgCallNumber, callID);
            }
        }
        public static bool DNDOverride(string orgCallNumber, string callID)
        {
            lock (locker)
            {
                return m_EngCallControl.DNDOverride(orgCallNumber, callID);
            }
        }
        /// <summary>
        /// This sends a callback request for callID through call control. The reply is delivered to
        /// whichever CallBack_Return handler is registered at the time.
        /// </summary>
        public static bool CallBack(string orgCallNumber, string callID)
        {
            lock (locker)
            {
                return m_EngCallControl.CallBack(orgCallNumber, callID);
            }
        }
        /// <summary>
        /// This registers a GetFeatureList ID for ownServer, then asks list-member for the feature
        /// list with that ID.
        /// </summary>
        public static bool GetFeatureList()
        {
            lock (locker)
            {
                int iReqID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetFeatureList,
                                                                     CDataStrucServerInfor.serverType.ownServer);
                return m_EngGetListMember.GetFeatureList(CDataStrucServerInfor.serverType.ownServer, iReqID);
            }
        }
        /// <summary>
        /// This forwards with the caller's ascId and reqId and registers nothing.
        /// </summary>
        public static bool GetFeatureList(int ascId, int reqId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetFeatureList(ascId, reqId);
            }
        }
        /// <summary>
        /// This requests the trunk group list from ownServer with no request ID. The overload below
        /// uses ascId.
        /// </summary>
        public static bool GetTrunkGroupList()
        {
            lock (locker)
            {
                return m_EngGetListMember.GetTrunkGroupList(CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetTrunkGroupList(int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetTrunkGroupList(ascId);
            }
        }
        /// <summary>
        /// trunkGroupNo is passed through unchanged. The group number's range is checked, if at
        /// all, by list-member, not here.
        /// </summary>
        public static bool GetTrunkGroupMember(int trunkGroupNo)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetTrunkGroupMember(trunkGroupNo,
                                                              CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetTrunkGroupMember(int trunkGroupNo, int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetTrunkGroupMember(trunkGroupNo, ascId);
            }
        }
        /// <summary>
        /// The method and the list-member call are both spelled GetExtensionGropList. ownServer is
        /// the target, and the overload below takes ascId.
        /// </summary>
        public static bool GetExtensionGropList()
        {
            lock (locker)
            {
                return m_EngGetListMember.GetExtensionGropList(CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetExtensionGropList(int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetExtensionGropList(ascId);
            }
        }
        /// <summary>
        /// This is the own-server form with a freshly registered GetExtensionGroupMember ID. A
        /// later overload accepts a caller ID instead.
        /// </summary>
        public static bool GetExtensionGroupMember(int extGroupNo)
        {
            lock (locker)
            {
                int iReqID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetExtensionGroupMember,
                                                                     CDataStrucServerInfor.serverType.ownServer);
                return m_EngGetListMember.GetExtensionGroupMember(extGroupNo,
                                                           CDataStrucServerInfor.serverType.ownServer, iReqID);
            }
        }
        /// <summary>
        /// The ID is registered against ascId, not ownServer, so the matching reply is expected
        /// from that association.
        /// </summary>
        public static bool GetExtensionGroupMember(int extGroupNo, int ascId)
        {
            lock (locker)
            {
                int iReqID =
                   CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetExtensionGroupMember, ascId);
                return m_EngGetListMember.GetExtensionGroupMember(extGroupNo, ascId, iReqID);
            }
        }
        /// <summary>
        /// The reqId comes from the caller, so the registration step is skipped.
        /// </summary>
        public static bool GetExtensionGroupMember(int extGroupNo, int ascId, int reqId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetExtensionGroupMember(extGroupNo, ascId, reqId);
            }
        }
        /// <summary>
        /// Incoming group list and member requests do not register request IDs. Only the target,
        /// ownServer or ascId, varies between overloads.
        /// </summary>
        public static bool GetIncomingGroupList()
        {
            lock (locker)
            {
                return m_EngGetListMember.GetIncomingGroupList(CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetIncomingGroupList(int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetIncomingGroupList(ascId);
            }
        }
        public static bool GetIncomingGroupMember(int incomingGroupDevNo)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetIncomingGroupMember(incomingGroupDevNo,
                                                                 CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetIncomingGroupMember(int incomingGroupDevNo, int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetIncomingGroupMember(incomingGroupDevNo, ascId);
            }
        }
        /// <summary>
        /// This requests the VM group list. The member lookup below uses the group's dial number as
        /// a string, not a numeric group number.
        /// </summary>
        public static bool GetVMGroupList()
        {
            lock (locker)
            {
                return m_EngGetListMember.GetVMGroupList(CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetVMGroupList(int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetVMGroupList(ascId);
            }
        }
        public static bool GetVMGroupMember(string vmGroupDialNo)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetVMGroupMember(vmGroupDialNo, CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetVMGroupMember(string vmGroupDialNo, int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetVMGroupMember(vmGroupDialNo, ascId);
            }
        }
        /// <summary>
        /// The function ID registered here is APIFunctonList.GetDoorphoneGroupList, while the
        /// request is GetDoorphoneList. Replies are matched under that group-list ID.
        /// </summary>
        public static bool GetDoorPhoneList()
        {
            lock (locker)
            {
                int iReqID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetDoorphoneGroupList,
                                                                     CDataStrucServerInfor.serverType.ownServer);
                return m_EngGetListMember.GetDoorphoneList(CDataStrucServerInfor.serverType.ownServer, iReqID);
            }
        }
        /// <summary>
        /// The same function ID is registered against ascId instead of ownServer.
        /// </summary>
        public static bool GetDoorPhoneList(int ascId)
        {
            lock (locker)
            {
                int iReqID =
                    CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetDoorphoneGroupList, ascId);
                return m_EngGetListMember.GetDoorphoneList(ascId, iReqID);
            }
        }
        /// <summary>
        /// This reuses the caller's reqId with no new registration.
        /// </summary>
        public static bool GetDoorPhoneList(int ascId, int reqId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetDoorphoneList(ascId, reqId);
            }
        }
        /// <summary>
        /// This is the own-server external sensor list request with a fresh GetExternalSensorList
        /// ID. The next two overloads switch to ascId and then to a caller-supplied ID.
        /// </summary>
        public static bool GetExternalSensorList()
        {
            lock (locker)
            {
                int iReqID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetExternalSensorList,
                                                                     CDataStrucServerInfor.serverType.ownServer);
                return m_EngGetListMember.GetExternalSensorList(CDataStrucServerInfor.serverType.ownServer, iReqID);
            }
        }
        public static bool GetExternalSensorList(int ascId)
        {
            lock (locker)
            {
                int iReqID =
                    CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetExternalSensorList, ascId);
                return m_EngGetListMember.GetExternalSensorList(ascId, iReqID);
            }
        }
        public static bool GetExternalSensorList(int ascId, int reqId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetExternalSensorList(ascId, reqId);
            }
        }
        /// <summary>
        /// This registers a GetSVMList ID for ownServer before sending.
        /// </summary>
        public static bool GetSVMList()
        {
            lock (locker)
            {
                int iReqID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetSVMList,
                                                                     CDataStrucServerInfor.serverType.ownServer);
                return m_EngGetListMember.GetSVMList(CDataStrucServerInfor.serverType.ownServer, iReqID);
            }
        }
        /// <summary>
        /// This registers the GetSVMList ID under ascId.
        /// </summary>
        public static bool GetSVMList(int ascId)
        {
            lock (locker)
            {
                int iReqID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetSVMList, ascId);
                return m_EngGetListMember.GetSVMList(ascId, iReqID);
            }
        }
        public static bool GetSVMList(int ascId, int reqId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetSVMList(ascId, reqId);
            }
        }
        /// <summary>
        /// This reads one device's absent message from ownServer with no request ID. The paired
        /// GetAllAbsentMessage overloads take only an association.
        /// </summary>
        public static bool GetAbsentMessage(string devCallNumber)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetAbsentMessage(devCallNumber, CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetAbsentMessage(string devCallNumber, int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetAbsentMessage(devCallNumber, ascId);
            }
        }
        /// <summary>
        /// This overload, with caller-supplied reqId, is declared before the one that registers its
        /// own ID. Both send to ascId.
        /// </summary>
        public static bool GetAllAbsentMessage(int ascId, int reqId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetAllAbsentMessage(ascId, reqId);
            }
        }
        /// <summary>
        /// This registers GetAllAbsentMessage against ascId, so there is no ownServer default for
        /// the all-devices form.
        /// </summary>
        public static bool GetAllAbsentMessage(int ascId)
        {
            lock (locker)
            {
                int iReqID =
                    CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetAllAbsentMessage, ascId);
                return m_EngGetListMember.GetAllAbsentMessage(ascId, iReqID);
            }
        }
        /// <summary>
        /// This reads forwarding and do-not-disturb state for one device on ownServer. The
        /// all-devices form needs an association and a request ID.
        /// </summary>
        public static bool GetFwdDnd(string devCallNumber)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetFwdDnd(devCallNumber, CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetFwdDnd(string devCallNumber, int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetFwdDnd(devCallNumber, ascId);
            }
        }
        /// <summary>
        /// This registers the GetAllFwdDnd ID under ascId and sends with it.
        /// </summary>
        public static bool GetAllFwdDnd(int ascId)
        {
            lock (locker)
            {
                int iReqID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetAllFwdDnd, ascId);
                return m_EngGetListMember.GetAllFwdDnd(ascId, iReqID);
            }
        }
        public static bool GetAllFwdDnd(int ascId, int reqId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetAllFwdDnd(ascId, reqId);
            }
        }
        /// <summary>
        /// These three all-device requests (wake-up, call lock log, remote lock) take only ascId.
        /// They register no request ID here, unlike GetAllFwdDnd.
        /// </summary>
        public static bool GetAllWakeup(int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetAllWakeup(ascId);
            }
        }
        public static bool GetAllCallLockLog(int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetAllCallLockLog(ascId);
            }
        }
        public static bool GetAllRemoteLock(int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetAllRemoteLock(ascId);
            }
        }
        /// <summary>
        /// This asks for getNumber entries starting at startSerialNo. Example: (1, 10) passes 1 and
        /// 10 straight through, and any limit on the range is left to list-member.
        /// </summary>
        public static bool GetSystemSpeedDial(int startSerialNo, int getNumber)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetSystemSpeedDial(startSerialNo, getNumber);
            }
        }
        /// <summary>
        /// The parameterless form leaves the range to list-member's own defaults.
        /// </summary>
        public static bool GetSystemSpeedDial()
        {
            lock (locker)
            {
                return m_EngGetListMember.GetSystemSpeedDial();
            }
        }
        /// <summary>
        /// This sets the address and port registered for orgCallNumber through PBX control. It
        /// takes no server argument.
        /// </summary>
        public static bool SetCAIPAddress(string orgCallNumber, string ipAddress, int port)
        {
            lock (locker)
            {
                return m_EngPBXControl.SetCAIPAddress(orgCallNumber, ipAddress, port);
            }
        }
        /// <summary>
        /// Broadcast group list and member requests follow the own-server or ascId pattern, with no
        /// request ID registration.
        /// </summary>
        public static bool GetBroadcastGroupList()
        {
            lock (locker)
            {
                return m_EngGetListMember.GetBroadcastGroupList(CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetBroadcastGroupList(int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetBroadcastGroupList(ascId);
            }
        }
        public static bool GetBroadcastGroupMember(int broadcastGroupNo)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetBroadcastGroupMember(broadcastGroupNo,
                                                                  CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetBroadcastGroupMember(int broadcastGroupNo, int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetBroadcastGroupMember(broadcastGroupNo, ascId);
            }
        }
        /// <summary>
        /// This asks for message-waiting state of orgCallNumber on ownServer. The ascId overload
        /// targets another association.
        /// </summary>
        public static bool GetMessageWaiting(string orgCallNumber)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetMessageWaiting(orgCallNumber, CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetMessageWaiting(string orgCallNumber, int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetMessageWaiting(orgCallNumber, ascId);
            }
        }
        /// <summary>
        /// This goes through list-member with only the ICD group dial number, so no server choice
        /// is available.
        /// </summary>
        public static bool GetICDGroupLoginLogoutState(string icdGroupDialNumber)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetICDGroupLoginLogoutState(icdGroupDialNumber);
            }
        }
        /// <summary>
        /// The supervisor report goes through PBX control, not the ICD-group object, with only the
        /// group dial number.
        /// </summary>
        public static bool GetSupervisorReport(string icdGroupDialNumber)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetSupervisorReport(icdGroupDialNumber);
            }
        }
        /// <summary>
        /// This requests extension device data on ownServer. The overload below uses ascId.
        /// </summary>
        public static bool GetExtDevData(string orgCallNumber)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetExtDevData(orgCallNumber, CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetExtDevData(string orgCallNumber, int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetExtDevData(orgCallNumber, ascId);
            }
        }
        /// <summary>
        /// This requests park devices from ownServer, or from ascId in the next overload.
        /// </summary>
        public static bool GetParkDevice()
        {
            lock (locker)
            {
                return m_EngGetListMember.GetParkDevice(CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetParkDevice(int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetParkDevice(ascId);
            }
        }
        /// <summary>
        /// This passes the old and new password straight through under the lock. Nothing in this
        /// class checks them.
        /// </summary>
        public static bool ChangeLoginPassword(string orgCallNumber, string oldPassword, string newPassword)
        {
            lock (locker)
            {
                return m_EngPBXControl.ChangeLoginPassword(orgCallNumber, oldPassword, newPassword);
            }
        }

        /// <summary>
        /// This returns an int from PBX control, not a bool, and fixes the request type to
        /// RequestType.Normal.
        /// </summary>
        public static int SetAbsentMessage(string orgCallNumber, CDataStrucMain.CharacterType characterType, string absentMeesage, int umPresenceNo)
        {
            lock (locker)
            {
                return m_EngPBXControl.SetAbsentMessage(orgCallNumber, characterType, CDataStrucMain.RequestType.Normal, absentMeesage, umPresenceNo);
            }
        }

        /// <summary>
        /// The caller picks the request type here. Other arguments, including umPresenceNo, pass
        /// through unchanged.
        /// </summary>
        public static int SetAbsentMessage(string orgCallNumber, CDataStrucMain.CharacterType characterType, CDataStrucMain.RequestType requestType, string absentMeesage, int umPresenceNo)
        {
            lock (locker)
            {
                return m_EngPBXControl.SetAbsentMessage(orgCallNumber, characterType, requestType, absentMeesage, umPresenceNo);
            }
        }
        /// <summary>
        /// This calls the full overload with RequestType.Normal. It already holds locker, and
        /// because the lock is re-entrant the inner lock on the same object succeeds at once.
        /// </summary>
        public static int SetFwdDnd(string orgCallNumber, CDataStrucMain.IntFwdDNDType intFwdType, string intFwdDiallingNumber, bool intActivateFwd,
                                      CDataStrucMain.ExtFwdDNDType extFwdType, string extFwdDiallingNumber, bool extActivateFwd)
        {
            lock (locker)
            {
                // This resolves to the overload with a RequestType second argument, because the
                // type sequences differ.
                return SetFwdDnd(orgCallNumber, CDataStrucMain.RequestType.Normal, intFwdType, intFwdDiallingNumber,
                          intActivateFwd, extFwdType, extFwdDiallingNumber, extActivateFwd);
            }
        }
        /// <summary>
        /// The internal and external forwarding settings are passed as separate triples of type,
        /// dialling number and activate flag. The int result from PBX control is returned
        /// unchanged.
        /// </summary>
        public static int SetFwdDnd(string orgCallNumber, CDataStrucMain.RequestType requestType,
            CDataStrucMain.IntFwdDNDType intFwdType, string intFwdDiallingNumber, bool intActivateFwd,
            CDataStrucMain.ExtFwdDNDType extFwdType, string extFwdDiallingNumber, bool extActivateFwd)
        {
            lock (locker)
            {
                return m_EngPBXControl.SetFwdDnd(orgCallNumber, requestType, intFwdType, intFwdDiallingNumber,
                                                 intActivateFwd, extFwdType, extFwdDiallingNumber, extActivateFwd);
            }
        }
        /// <summary>
        /// This writes one system speed dial entry, identified by serialNumber, through PBX
        /// control. The read counterpart goes through list-member.
        /// </summary>
        public static bool SetSystemSpeedDial(string orgCallNumber, int serialNumber, string registeredDigits,
                                           CDataStrucMain.CharacterType characterType, string speedDialName)
        {
            lock (locker)
            {
                return m_EngPBXControl.SetSystemSpeedDial(orgCallNumber, serialNumber, registeredDigits,
                                                          characterType, speedDialName);
            }
        }
        /// <summary>
        /// This leaves a message-waiting indication through call control. Deletion goes through
        /// DeleteMessageWaiting, which takes a target number instead of a call ID.
        /// </summary>
        public static bool LeaveMessageWaiting(string orgCallNumber, string callID)
        {
            lock (locker)
            {
                return m_EngCallControl.LeaveMessageWaiting(orgCallNumber, callID);
            }
        }
        /// <summary>
        /// This picks up callID ringing at pickedUpCallNo on behalf of requestingCallNo.
        /// </summary>
        public static bool CallPickup(string pickedUpCallNo, string callID, string requestingCallNo)
        {
            lock (locker)
            {
                return m_EngCallControl.CallPickup(pickedUpCallNo, callID, requestingCallNo);
            }
        }
        /// <summary>
        /// This gets call information for a device on ownServer. The overload below names its
        /// association parameter asscID.
        /// </summary>
        public static bool GetCallInfo(string devCallNumber)
        {
            lock (locker)
            {
                return m_EngCallControl.GetCallInfo(devCallNumber, CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetCallInfo(string devCallNumber, int asscID)
        {
            lock (locker)
            {
                return m_EngCallControl.GetCallInfo(devCallNumber, asscID);
            }
        }
        /// <summary>
        /// This starts a consultation transfer for callID. TransferCall then completes it with the
        /// held and active call pairs.
        /// </summary>
        public static bool PrepareTransfer(string existingCallNo, string callID, string devCallNumber)
        {
            lock (locker)
            {
                return m_EngCallControl.PrepareTransfer(existingCallNo, callID, devCallNumber);
            }
        }
        /// <summary>
        /// Both the held and the active call must be identified by number and call ID. The four
        /// strings are easy to swap, so keep this order.
        /// </summary>
        public static bool TransferCall(string heldCallNo, string heldCallID, string activeCallNo, string activeCallID)
        {
            lock (locker)
            {
                return m_EngCallControl.TransferCall(heldCallNo, heldCallID, activeCallNo, activeCallID);
            }
        }
        /// <summary>
        /// The plain overload gives no request ID. The out overload below returns one, and HoldCall
        /// applies no repeat suppression of its own.
        /// </summary>
        public static bool HoldCall(string orgCallNumber, string callID)
        {
            lock (locker)
            {
                return m_EngCallControl.HoldCall(orgCallNumber, callID);
            }
        }
        public static bool HoldCall(string orgCallNumber, string callID, out int RequestID)
        {
            lock (locker)
            {
                return m_EngCallControl.HoldCall(orgCallNumber, callID, out RequestID);
            }
        }
        /// <summary>
        /// This is the conference counterpart of PrepareTransfer. ConferenceCall completes it with
        /// the same held and active pairing.
        /// </summary>
        public static bool PrepareConference(string existingCallNo, string callID, string consultedDevCallNo)
        {
            lock (locker)
            {
                return m_EngCallControl.PrepareConference(existingCallNo, callID, consultedDevCallNo);
            }
        }
        public static bool ConferenceCall(string heldCallNo, string heldCallID, string activeCallNo, string activeCallID)
        {
            lock (locker)
            {
                return m_EngCallControl.ConferenceCall(heldCallNo, heldCallID, activeCallNo, activeCallID);
            }
        }
        /// <summary>
        /// parkToDeviceNo is an int device number. Compare ParkRetrieve, which identifies the
        /// parked device the same way.
        /// </summary>
        public static bool ParkCall(string parkingCallNo, string parkingCallID, int parkToDeviceNo)
        {
            lock (locker)
            {
                return m_EngCallControl.ParkCall(parkingCallNo, parkingCallID, parkToDeviceNo);
            }
        }
        /// <summary>
        /// MailBoxNo is passed alongside the consulted device, so the call is transferred to a
        /// specific mailbox.
        /// </summary>
        public static bool TransferToVM(string existingCallNo, string callID, string consultedDevCallNo, string MailBoxNo)
        {
            lock (locker)
            {
                return m_EngCallControl.TransferToVM(existingCallNo, callID, consultedDevCallNo, MailBoxNo);
            }
        }
        public static bool TwoWayRec(string connectionCallNo, string callID, string vmGroupExtNo)
        {
            lock (locker)
            {
                return m_EngCallControl.TwoWayRec(connectionCallNo, callID, vmGroupExtNo);
            }
        }
        /// <summary>
        /// This defaults the request type to RequestType.Normal. connectionDevNo is given as an int
        /// next to the connection number.
        /// </summary>
        public static bool SendDTMF(string connectionCallNo, int connectionDevNo, string callID, string sendCharacter)
        {
            lock (locker)
            {
                return m_EngCallControl.SendDTMF(connectionCallNo, connectionDevNo, callID, sendCharacter, CDataStrucMain.RequestType.Normal);
            }
        }
        public static bool SendDTMF(string connectionCallNo, int connectionDevNo, string callID, string sendCharacter, CDataStrucMain.RequestType requestType)
        {
            lock (locker)
            {
                return m_EngCallControl.SendDTMF(connectionCallNo, connectionDevNo, callID, sendCharacter, requestType);
            }
        }
        /// <summary>
        /// This sends a flash on the call identified by connectionCallNo and callID.
        /// </summary>
        public static bool SendFlash(string connectionCallNo, string callID)
        {
            lock (locker)
            {
                return m_EngCallControl.SendFlash(connectionCallNo, callID);
            }
        }
        /// <summary>
        /// This takes the same held and active pairing as TransferCall and ConferenceCall, but
        /// calls SplitCall.
        /// </summary>
        public static bool SplitCall(string heldCallNo, string heldCallID, string activeCallNo, string activeCallID)
        {
            lock (locker)
            {
                return m_EngCallControl.SplitCall(heldCallNo, heldCallID, activeCallNo, activeCallID);
            }
        }
        public static bool RetrieveCall(string retrieveCallNo, string retrieveCallID)
        {
            lock (locker)
            {
                return m_EngCallControl.RetrieveCall(retrieveCallNo, retrieveCallID);
            }
        }
        /// <summary>
        /// The parked call is identified by device number and call ID. requestingCallNo is the
        /// device taking it back.
        /// </summary>
        public static bool ParkRetrieve(int pickedUpDevNo, string pickedUpCallID, string requestingCallNo)
        {
            lock (locker)
            {
                return m_EngCallControl.ParkRetrieve(pickedUpDevNo, pickedUpCallID, requestingCallNo);
            }
        }
        public static bool DoorOpen(string orgCallNumber, string callID)
        {
            lock (locker)
            {
                return m_EngCallControl.DoorOpen(orgCallNumber, callID);
            }
        }
        /// <summary>
        /// tolLevel is an int passed through unchecked.
        /// </summary>
        public static bool TollChange(string orgCallNumber, string callID, int tolLevel)
        {
            lock (locker)
            {
                return m_EngCallControl.TollChange(orgCallNumber, callID, tolLevel);
            }
        }
        /// <summary>
        /// This deletes a message-waiting indication left for targetCallNumber by orgCallNumber.
        /// </summary>
        public static bool DeleteMessageWaiting(string orgCallNumber, string targetCallNumber)
        {
            lock (locker)
            {
                return m_EngCallControl.DeleteMessageWaiting(orgCallNumber, targetCallNumber);
            }
        }
        /// <summary>
        /// This sets the time-service mode for a tenant. Unlike GetTimeService, it has no server or
        /// ascId overload.
        /// </summary>
        public static bool SetTimeService(int tenantNo, CDataStrucMain.TimeServiceMode mode)
        {
            lock (locker)
            {
                return m_EngPBXControl.SetTimeService(tenantNo, mode);
            }
        }
        /// <summary>
        /// This reads the address registered for targetCallNo on ownServer. The overload below
        /// reads it from ascId.
        /// </summary>
        public static bool GetCAIPAddress(string targetCallNo)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetCAIPAddress(targetCallNo, CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetCAIPAddress(string targetCallNo, int ascId)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetCAIPAddress(targetCallNo, ascId);
            }
        }
        /// <summary>
        /// This redirects the diverted call to destinationNumber. flg is a bool passed through as
        /// given.
        /// </summary>
        public static bool RedirectCall(string divertedCallNo, string destinationNumber, bool flg, string callID)
        {
            lock (locker)
            {
                return m_EngCallControl.RedirectCall(divertedCallNo, destinationNumber, flg, callID);
            }
        }
        /// <summary>
        /// ListenIn, BusyOverride and TakeOver share one shape: requester, flag, target and
        /// failedCallID. Each goes to the call-control method with the same name.
        /// </summary>
        public static bool ListenIn(string orgCallNumber, bool flg, string targetCallNumber, string failedCallID)
        {
            lock (locker)
            {
                return m_EngCallControl.ListenIn(orgCallNumber, flg, targetCallNumber, failedCallID);
            }
        }
        public static bool BusyOverride(string orgCallNumber, bool flg, string targetCallNumber, string failedCallID)
        {
            lock (locker)
            {
                return m_EngCallControl.BusyOverride(orgCallNumber, flg, targetCallNumber, failedCallID);
            }
        }
        public static bool TakeOver(string orgCallNumber, bool flg, string targetCallNumber, string failedCallID)
        {
            lock (locker)
            {
                return m_EngCallControl.TakeOver(orgCallNumber, flg, targetCallNumber, failedCallID);
            }
        }
        /// <summary>
        /// The ICD group requests from here on go through m_EngICDGroup and take no server
        /// argument.
        /// </summary>
        public static bool GetAgentLoginStatus(string orgCallNumber)
        {
            lock (locker)
            {
                return m_EngICDGroup.GetAgentLoginStatus(orgCallNumber);
            }
        }
        public static bool ICDGroupLogin(string orgCallNumber, string icdGroupDialNumber)
        {
            lock (locker)
            {
                return m_EngICDGroup.ICDGroupLogin(orgCallNumber, icdGroupDialNumber);
            }
        }
        public static bool ICDGroupLogout(string orgCallNumber, string icdGroupDialNumber)
        {
            lock (locker)
            {
                return m_EngICDGroup.ICDGroupLogout(orgCallNumber, icdGroupDialNumber);
            }
        }
        public static bool GetCAEnabledICDGroupList(string orgCallNumber)
        {
            lock (locker)
            {
                return m_EngICDGroup.GetCAEnabledICDGroupList(orgCallNumber);
            }
        }
        /// <summary>
        /// This starts monitoring an ICD group by dial number. StopMonitorICDGroup and
        /// ResetReportICDGroup take the same identifier.
        /// </summary>
        public static bool StartMonitorICDGroup(string icdGroupDialNumber)
        {
            lock (locker)
            {
                return m_EngICDGroup.StartMonitorICDGroup(icdGroupDialNumber);
            }
        }
        public static bool StopMonitorICDGroup(string icdGroupDialNumber)
        {
            lock (locker)
            {
                return m_EngICDGroup.StopMonitorICDGroup(icdGroupDialNumber);
            }
        }
        public static bool ResetReportICDGroup(string icdGroupDialNumber)
        {
            lock (locker)
            {
                return m_EngICDGroup.ResetReportICDGroup(icdGroupDialNumber);
            }
        }
        /// <summary>
        /// This is a variant of the login-state query with its own PBX-control method. It registers
        /// no request ID, unlike GetCALoginState.
        /// </summary>
        public static bool GetCALoginStateForBasicModeChat(string orgCallNumber)
        {
            lock (locker)
            {
                return
                    m_EngPBXControl.GetCALoginStateForBasicModeChat(orgCallNumber,
                                                                    CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetCALoginStateForBasicModeChat(string orgCallNumber, int ascId)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetCALoginStateForBasicModeChat(orgCallNumber, ascId);
            }
        }
        /// <summary>
        /// The paging group and external pager requests follow the own-server or ascId pattern with
        /// no request ID.
        /// </summary>
        public static bool GetPagingGroup()
        {
            lock (locker)
            {
                return m_EngGetListMember.GetPagingGroup(CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetPagingGroup(int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetPagingGroup(ascId);
            }
        }
        public static bool GetExternalPager()
        {
            lock (locker)
            {
                return m_EngGetListMember.GetExternalPager(CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetExternalPager(int ascId)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetExternalPager(ascId);
            }
        }
        /// <summary>
        /// This sets or, in CancelWrapUp below, cancels wrap-up for an agent in an ICD group.
        /// </summary>
        public static bool SetWrapUp(string orgCallNumber, string icdGroupDialNumber)
        {
            lock (locker)
            {
                return m_EngICDGroup.SetWrapUp(orgCallNumber, icdGroupDialNumber);
            }
        }
        public static bool CancelWrapUp(string orgCallNumber, string icdGroupDialNumber)
        {
            lock (locker)
            {
                return m_EngICDGroup.CancelWrapUp(orgCallNumber, icdGroupDialNumber);
            }
        }
        /// <summary>
        /// This hands extension members to the PBXExtensionNumberCollector singleton without taking
        /// locker. That singleton's own locking is not shown here.
        /// </summary>
        public static void RegisterDeviceExtension(List<CDataStructGetListMember.ExtensionGroupMember> extList, int ascId)
        {
            PBXExtensionNumberCollector.GetInstance.RegisterPBXExtension(extList, ascId);
        }
        /// <summary>
        /// This dictionary overload goes to the same collector method name with the same ascId.
        /// </summary>
        public static void RegisterDeviceExtension(Dictionary<String, CDataStructGetListMember.ExtensionGroupMember> extList, int ascId)
        {
            PBXExtensionNumberCollector.GetInstance.RegisterPBXExtension(extList, ascId);
        }
        /// <summary>
        /// トランクの全メンバー情報全部の「デバイスステータス」を要求する。
        /// </summary>
        public static void RegisterDeviceExtension(List<CDataStructGetListMember.TrunkGroupMember> trunkList, int ascId)
        {
            // This is the trunk-member overload of the collector registration, also done without
            // locker.
            PBXExtensionNumberCollector.GetInstance.RegisterPBXExtension(trunkList, ascId);
        }
        /// <summary>
        /// This replaces the function list for extNumber with lstUpdateFuncList through server
        /// information.
        /// </summary>
        public static bool SetCAServerFunctionList(string extNumber, List<CDataStrucServerInfor.CAFunction> lstUpdateFuncList)
        {
            lock (locker)
            {
                return m_EngServerInfor.SetCAServerFunctionList(extNumber, lstUpdateFuncList);
            }
        }
        public static bool SetCAServerLdapInfoList(string extNumber, List<CDataStrucServerInfor.LdapInfo> lstLDAPInfo)
        {
            lock (locker)
            {
                return m_EngServerInfor.SetCAServerLdapInfoList(extNumber, lstLDAPInfo);
            }
        }
        /// <summary>
        /// blendFunctionName and endFunctionName travel with the schedule list unchanged.
        /// </summary>
        public static bool SetCAServerScheduleList(string extNumber, List<CDataStrucServerInfor.ServerScheduleList> lstUpdatedScheduleList, bool blendFunctionName, string endFunctionName)
        {
            lock (locker)
            {
                return m_EngServerInfor.SetCAServerScheduleList(extNumber, lstUpdatedScheduleList, blendFunctionName,
                                                                endFunctionName);
            }
        }
        /// <summary>
        /// This passes type through as an int, and requests data revision from ownServer.
        /// </summary>
        public static bool GetCAServerDataRevision(string extension, int type)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerDataRevision(extension, type,
                                                                CDataStrucServerInfor.serverType.ownServer);
            }
        }

        public static bool GetCAServerDataRevision(string extension, int type, int ascId)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerDataRevision(extension, type, ascId);
            }
        }
        /// <summary>
        /// This requests the system alarm from ownServer, or from ascId in the next overload.
        /// </summary>
        public static bool GetCAServerSystemAlarm()
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerSystemAlarm(CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetCAServerSystemAlarm(int ascId)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerSystemAlarm(ascId);
            }
        }
        /// <summary>
        /// This passes the old and new web logon passwords unchanged to server information.
        /// </summary>
        public static bool SetCAServerWebLogonSecurity(string extensionNo, string oldPassword, string newPassword)
        {
            lock (locker)
            {
                return m_EngServerInfor.SetCAServerWebLogonSecurity(extensionNo, oldPassword, newPassword);
            }
        }
        /// <summary>
        /// This registers a CALogin function ID against ownServer and sends the caller's sessionID.
        /// The login targets ownServer whatever appTitle says.
        /// </summary>
        public static bool CAServerLogin(string orgCallNumber, string password, CDataStrucMain.AppTitle appTitle,
                                       string ipAddress, int port, string versionNo, int sessionID)
        {
            lock (locker)
            {
                int iReqId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.CALogin,
                                                                     CDataStrucServerInfor.serverType.ownServer);
                return m_EngServerInfor.CAServerLogin(orgCallNumber, password, appTitle, ipAddress, port, versionNo,
                                                      sessionID, CDataStrucServerInfor.serverType.ownServer, iReqId);
            }
        }
        /// <summary>
        /// With no sessionID this sends 0. The association is chosen by appTitle: example,
        /// AppTitle.CA_Network makes assocID networkServer, and the CALogin ID is registered and
        /// sent there; any other title uses ownServer.
        /// </summary>
        public static bool CAServerLogin(string orgCallNumber, string password, CDataStrucMain.AppTitle appTitle,
                                       string ipAddress, int port, string versionNo)
        {
            lock (locker)
            {
                // This starts from ownServer so that every title except CA_Network keeps the
                // default.
                int assocID = CDataStrucServerInfor.serverType.ownServer;
                if (appTitle == CDataStrucMain.AppTitle.CA_Network)
                {
                    assocID = CDataStrucServerInfor.serverType.networkServer;
                }
                // Registration uses the assocID just chosen, so the ID and the request always
                // agree on the server.
                int iReqId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.CALogin, assocID);
                return m_EngServerInfor.CAServerLogin(orgCallNumber, password, appTitle, ipAddress, port, versionNo,
                                                      0, assocID, iReqId);
            }
        }
        /// <summary>
        /// This sends no extension number, with an empty string in its place, and sessionID 0. The
        /// caller's ascId and reqId are used without registration.
        /// </summary>
        public static bool CAServerLogin(string password, CDataStrucMain.AppTitle appTitle, string ipAddress, int port, string versionNo, int ascId, int reqId)
        {
            lock (locker)
            {
                return m_EngServerInfor.CAServerLogin("", password, appTitle, ipAddress, port, versionNo, 0,
                                                      ascId, reqId);
            }
        }
        /// <summary>
        /// This is like the previous overload, but it registers a CALogin ID against ascId first.
        /// </summary>
        public static bool CAServerLogin(string password, CDataStrucMain.AppTitle appTitle, string ipAddress, int port, string versionNo, int ascId)
        {
            lock (locker)
            {
                int reqId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.CALogin, ascId);
                return m_EngServerInfor.CAServerLogin("", password, appTitle, ipAddress, port, versionNo, 0,
                                                      ascId, reqId);
            }
        }
        /// <summary>
        /// This verifies orgCallNumber with ipAddress through server information, with no request
        /// ID.
        /// </summary>
        public static bool CAServerVerifyLogin(string orgCallNumber, string ipAddress)
        {
            lock (locker)
            {
                return m_EngServerInfor.CAServerVerifyLogin(orgCallNumber, ipAddress);
            }
        }
        /// <summary>
        /// This writes a user profile, sending the same GetCAServerUserProfile structure that the
        /// read callback delivers.
        /// </summary>
        public static bool SetCAServerUserProfile(string orgCallNumber, CDataStrucServerInfor.GetCAServerUserProfile userProfile)
        {
            lock (locker)
            {
                return m_EngServerInfor.SetCAServerUserProfile(orgCallNumber, userProfile);
            }
        }
        /// <summary>
        /// iLocationNo is passed through with the new function name.
        /// </summary>
        public static bool SetCAServerFunctionName(string orgCallNumber, string functionName, int iLocationNo)
        {
            lock (locker)
            {
                return m_EngServerInfor.SetCAServerFunctionName(orgCallNumber, functionName, iLocationNo);
            }
        }

        /// <summary>
        /// This writes exchange schedule keywords for orgCallNumber. The result comes back through
        /// m_SetExchangeScheduleKeywordList_Result.
        /// </summary>
        public static bool SetExchangeScheduleKeywordList(string orgCallNumber, List<CDataStrucServerInfor.SetExchangeScheduleKeyword> lstExchangeScheduleKeyword)
        {
            lock (locker)
            {
                return m_EngServerInfor.SetExchangeScheduleKeywordList(orgCallNumber, lstExchangeScheduleKeyword);
            }
        }
        /// <summary>
        /// This requests the master data for strExtNo on ownServer.
        /// </summary>
        public static bool GetSystemDataInfoSxdpMaster(string strExtNo)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetSystemDataInfoSxdpMaster(strExtNo,
                                                                   CDataStrucServerInfor.serverType.ownServer);
            }
        }
        /// <summary>
        /// This requests all master extensions from ascID and fills the
        /// GetAllSxdpMasterExtension_Return callback.
        /// </summary>
        public static bool GetAllSxdpMasterExtension(int ascID)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetAllSxdpMasterExtension(ascID);
            }
        }

        /// <summary>
        /// cbid is an int identifier passed through to call control with the requesting and target
        /// devices.
        /// </summary>
        public static bool CallBackInvoke(string reqDev, string trDev, int cbid)
        {
            lock (locker)
            {
                return m_EngCallControl.CallBackInvoke(reqDev, trDev, cbid);
            }
        }
        /// <summary>
        /// This presses button number button on the given extension through call control.
        /// </summary>
        public static bool ButtonPress(string buttonPressExtNo, int button)
        {
            lock (locker)
            {
                return m_EngCallControl.ButtonPress(buttonPressExtNo, button);
            }
        }
        /// <summary>
        /// This reads wake-up data for a device on ownServer. The ascId overload targets another
        /// association.
        /// </summary>
        public static bool GetSystemDataInfoWakeUp(string devCallNumber)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetSystemDataInfoWakeUp(devCallNumber,
                                                                CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetSystemDataInfoWakeUp(string devCallNumber, int ascId)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetSystemDataInfoWakeUp(devCallNumber, ascId);
            }
        }
        /// <summary>
        /// This reads the call lock log for a device, on ownServer or on ascId below.
        /// </summary>
        public static bool GetSystemDataInfoCallLockLog(string devCallNumber)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetSystemDataInfoCallLockLog(devCallNumber,
                                                                     CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetSystemDataInfoCallLockLog(string devCallNumber, int ascId)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetSystemDataInfoCallLockLog(devCallNumber, ascId);
            }
        }
        /// <summary>
        /// This reads remote lock state, following the same own-server or ascId split.
        /// </summary>
        public static bool GetSystemDataInfoRemoteLock(string devCallNumber)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetSystemDataInfoRemoteLock(devCallNumber,
                                                                    CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetSystemDataInfoRemoteLock(string devCallNumber, int ascId)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetSystemDataInfoRemoteLock(devCallNumber, ascId);
            }
        }
        /// <summary>
        /// This returns the int from server information, not a bool. The structure written is the
        /// same type the read callback delivers.
        /// </summary>
        public static int SetSystemDataInfoWakeUp(string devCallNumber, CDataStrucServerInfor.GetSystemDataInfoWakeUp wakeUpInfo)
        {
            lock (locker)
            {
                return m_EngServerInfor.SetSystemDataInfoWakeUp(devCallNumber, wakeUpInfo);
            }
        }
        /// <summary>
        /// bLock selects lock or unlock, and the int result is returned unchanged.
        /// </summary>
        public static int SetSystemDataInfoRemoteLock(string devCallNumber, bool bLock)
        {
            lock (locker)
            {
                return m_EngServerInfor.SetSystemDataInfoRemoteLock(devCallNumber, bLock);
            }
        }
        /// <summary>
        /// This clears the password for one device and returns bool. The List overload below
        /// returns int.
        /// </summary>
        public static bool SetSystemDataPasswordClear(string devCallNumber)
        {
            lock (locker)
            {
                return m_EngServerInfor.SetSystemDataPasswordClear(devCallNumber);
            }
        }
        /// <summary>
        /// targetDeviceNumber is a list, so several devices can be cleared in one request. The int
        /// result passes through.
        /// </summary>
        public static int SetSystemDataPasswordClearList(string devCallNumber, List<string> targetDeviceNumber)
        {
            lock (locker)
            {
                return m_EngServerInfor.SetSystemDataPasswordClearList(devCallNumber, targetDeviceNumber);
            }
        }
        /// <summary>
        /// This defaults the area to UserProfileWithMsExchangeKeyword and turns the int result into
        /// bool. A positive value gives true, and zero or a negative value gives false.
        /// </summary>
        public static bool GetCAServerUserProfile(string extNumber)
        {
            lock (locker)
            {
                // The > 0 test loses the actual value. The int overloads with ascId return it
                // unchanged.
                return (m_EngServerInfor.GetCAServerUserProfile(extNumber,
                        CDataStrucServerInfor.extAreaType.UserProfileWithMsExchangeKeyword,
                        CDataStrucServerInfor.serverType.ownServer) > 0);
            }
        }
        /// <summary>
        /// The caller picks extAreaType, and the result still goes through the same &gt; 0
        /// conversion.
        /// </summary>
        public static bool GetCAServerUserProfile(string extNumber, CDataStrucServerInfor.extAreaType extAreaType)
        {
            lock (locker)
            {
                return (m_EngServerInfor.GetCAServerUserProfile(extNumber, extAreaType,
                        CDataStrucServerInfor.serverType.ownServer) > 0);
            }
        }
        public static bool GetCAServerFunctionList(string extNumber)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerFunctionList(extNumber,
                                                                CDataStrucServerInfor.serverType.ownServer);
            }
        }
        /// <summary>
        /// The public name ends in List, but it calls GetExchangeScheduleKeywordResult on server
        /// information.
        /// </summary>
        public static bool GetExchangeScheduleKeywordList(string extNumber)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetExchangeScheduleKeywordResult(extNumber,
                                                                CDataStrucServerInfor.serverType.ownServer);
            }
        }
        /// <summary>
        /// This requests the schedule list for extNumber on ownServer.
        /// </summary>
        public static bool GetCAServerScheduleList(string extNumber)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerScheduleList(extNumber,
                                                                CDataStrucServerInfor.serverType.ownServer);
            }
        }
        /// <summary>
        /// This requests missed calls for extNumber on ownServer.
        /// </summary>
        public static bool GetCAServerMissedCall(string extNumber)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerMissedCall(extNumber,
                                                              CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetCAServerFunctionName(string extNumber)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerFunctionName(extNumber,
                                                              CDataStrucServerInfor.serverType.ownServer);
            }
        }
        /// <summary>
        /// This registers a GetCAServerComContactList ID for ownServer before sending. The ascId
        /// overloads either register against ascId or reuse a caller ID.
        /// </summary>
        public static bool GetCAServerComContactList()
        {
            lock (locker)
            {
                int reqId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerComContactList,
                                                                    CDataStrucServerInfor.serverType.ownServer);
                return m_EngServerInfor.GetCAServerComContactList(CDataStrucServerInfor.serverType.ownServer, reqId);
            }
        }
        /// <summary>
        /// This registers a GetCAServerVMInfo ID for ownServer. The only other overload takes both
        /// ascId and reqId, so no form registers against another association.
        /// </summary>
        public static bool GetCAServerVMInfo()
        {
            lock (locker)
            {
                int reqId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerVMInfo,
                                                                    CDataStrucServerInfor.serverType.ownServer);
                return m_EngServerInfor.GetCAServerVMInfo(CDataStrucServerInfor.serverType.ownServer, reqId);
            }
        }
        /// <summary>
        /// The dial modification request registers no request ID in either overload.
        /// </summary>
        public static bool GetCAServerDialModification()
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerDialModification(CDataStrucServerInfor.serverType.ownServer);
            }
        }
        /// <summary>
        /// This registers a GetCAServerNetworkDepartment ID for ownServer before the request.
        /// </summary>
        public static bool GetCAServerNetworkDepartment()
        {
            lock (locker)
            {
                int reqId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerNetworkDepartment,
                                                                    CDataStrucServerInfor.serverType.ownServer);
                return m_EngServerInfor.GetCAServerNetworkDepartment(CDataStrucServerInfor.serverType.ownServer, reqId);
            }
        }
        /// <summary>
        /// This requests information on other servers from ownServer, with no request ID.
        /// </summary>
        public static bool GetCAServerOtherCAServersInfo()
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerOtherCAServersInfo(CDataStrucServerInfor.serverType.ownServer);
            }
        }
        /// <summary>
        /// This requests LDAP info for extNumber on ownServer. The setter SetCAServerLdapInfoList
        /// writes the list.
        /// </summary>
        public static bool GetCAServerLdapInfo(string extNumber)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerLdapInfo(extNumber,
                                                            CDataStrucServerInfor.serverType.ownServer);
            }
        }
        /// <summary>
        /// This returns the raw int rather than a bool, defaulting the area to
        /// UserProfileWithMsExchangeKeyword.
        /// </summary>
        public static int GetCAServerUserProfile(string extNumber, int ascId)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerUserProfile(extNumber,
                        CDataStrucServerInfor.extAreaType.UserProfileWithMsExchangeKeyword, ascId);
            }
        }
        /// <summary>
        /// This is the raw-int form with caller-chosen area and association.
        /// </summary>
        public static int GetCAServerUserProfile(string extNumber, CDataStrucServerInfor.extAreaType extAreaType, int ascId)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerUserProfile(extNumber, extAreaType, ascId);
            }
        }
        public static bool GetCAServerFunctionList(string extNumber, int ascId)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerFunctionList(extNumber, ascId);
            }
        }
        public static bool GetCAServerScheduleList(string extNumber, int ascId)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerScheduleList(extNumber, ascId);
            }
        }
        public static bool GetCAServerMissedCall(string extNumber, int ascId)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerMissedCall(extNumber, ascId);
            }
        }
        public static bool GetCAServerFunctionName(string extNumber, int ascId)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerFunctionName(extNumber, ascId);
            }
        }
        /// <summary>
        /// This registers the contact-list ID under ascId.
        /// </summary>
        public static bool GetCAServerComContactList(int ascId)
        {
            lock (locker)
            {
                int reqId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerComContactList, ascId);
                return m_EngServerInfor.GetCAServerComContactList(ascId, reqId);
            }
        }
        public static bool GetCAServerComContactList(int ascId, int reqId)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerComContactList(ascId, reqId);
            }
        }
        public static bool GetCAServerVMInfo(int ascId, int reqId)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerVMInfo(ascId, reqId);
            }
        }
        public static bool GetCAServerDialModification(int ascId)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerDialModification(ascId);
            }
        }
        /// <summary>
        /// This registers the network-department ID under ascId.
        /// </summary>
        public static bool GetCAServerNetworkDepartment(int ascId)
        {
            lock (locker)
            {
                int reqId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerNetworkDepartment, ascId);
                return m_EngServerInfor.GetCAServerNetworkDepartment(ascId, reqId);
            }
        }
        public static bool GetCAServerNetworkDepartment(int ascId, int reqId)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerNetworkDepartment(ascId, reqId);
            }
        }
        public static bool GetCAServerOtherCAServersInfo(int ascId)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetCAServerOtherCAServersInfo(ascId);
            }
        }
        /// <summary>
        /// The tenant-specific overload adds tenantNo to the start and count pair.
        /// </summary>
        public static bool GetSystemSpeedDial(int startSerialNo, int getNumber, int tenantNo)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetSystemSpeedDial(startSerialNo, getNumber, tenantNo);
            }
        }
        /// <summary>
        /// This requests speed dials for all tenants. The string overload below narrows this by
        /// strReqTenant.
        /// </summary>
        public static bool GetAllTenantSystemSpeedDial()
        {
            lock (locker)
            {
                return m_EngGetListMember.GetAllTenantSystemSpeedDial();
            }
        }
        public static bool GetAllTenantSystemSpeedDial(string strReqTenant)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetAllTenantSystemSpeedDial(strReqTenant);
            }
        }
        /// <summary>
        /// This goes through PBX control, not list-member, and targets ascId.
        /// </summary>
        public static bool GetSystemSpeedDialRevision(int ascId)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetSystemSpeedDialRevision(ascId);
            }
        }
        /// <summary>
        /// This changes a setting on the shared PBX-control instance, so it affects every later
        /// request made through it from any caller.
        /// </summary>
        public static void SetExtraTimeOut(bool bIsExtraTimeOut)
        {
            lock (locker)
            {
                m_EngPBXControl.SetExtraTimeOut(bIsExtraTimeOut);
            }
        }
        /// <summary>
        /// This requests COS data for extNumber on ownServer.
        /// </summary>
        public static bool GetSystemDataInfoCOS(string extNumber)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetSystemDataInfoCOS(extNumber, CDataStrucServerInfor.serverType.ownServer);
            }
        }
        /// <summary>
        /// This is the only request here that returns its typed result directly. It is routed
        /// through m_EngPCMCAPI with the address, port, password, COS number and PBX type given by
        /// the caller.
        /// </summary>
        public static CDataStrucMain.PCMCIF_COSMANAGER_RESULT GetCOSManagerSetting(string pbxIP, int pcmcPort, string pcmcPassword, int cosNumber, CDataStrucMain.PBXType pbxType)
        {
            lock (locker)
            {
                // The call runs inside locker, so other locked requests wait until this one
                // returns.
                return m_EngPCMCAPI.GetCOSManagerSetting(pbxIP, pcmcPort, pcmcPassword, cosNumber, pbxType);
            }
        }

        /// <summary>
        /// This forwards iCosSetting to the association asscID through server information.
        /// </summary>
        public static bool CAServerCOSManagerSetting(int iCosSetting, int asscID)
        {
            lock (locker)
            {
                return m_EngServerInfor.CAServerCOSManagerSetting(iCosSetting, asscID);
            }
        }

        /// <summary>
        /// The conference group monitor requests take a device number. Their replies use the
        /// PBXEventHandler slots.
        /// </summary>
        public static bool StartConfGroupMonitor(string deviceNumber)
        {
            lock (locker)
            {
                return m_EngPBXControl.StartConfGroupMonitor(deviceNumber);
            }
        }
        public static bool StopConfGroupMonitor(string deviceNumber)
        {
            lock (locker)
            {
                return m_EngPBXControl.StopConfGroupMonitor(deviceNumber);
            }
        }
        public static bool GetConfGroupCallMode()
        {
            lock (locker)
            {
                return m_EngPBXControl.GetConfGroupCallMode();
            }
        }
        /// <summary>
        /// GroupNo is passed through to PBX control as an int.
        /// </summary>
        public static bool GetConfGroupList(int GroupNo)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetConfGroupList(GroupNo);
            }
        }
        public static bool GetConfGroupMemberList(int GroupNo)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetConfGroupMemberList(GroupNo);
            }
        }
        /// <summary>
        /// This sends the function list under lockDeviceNumber. CancelSetConfGroupFunctionList
        /// below calls PBX control's cancel method for this operation.
        /// </summary>
        public static bool SetConfGroupFunctionList(string lockDeviceNumber,
            List<CDataStrucMain.ConfGroupFunction> lstConfGroupFuncList)
        {
            lock (locker)
            {
                return m_EngPBXControl.SetConfGroupFunctionList(lockDeviceNumber, lstConfGroupFuncList);
            }
        }
        public static bool GetConfGroupAttendeeList(int GroupNo)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetConfGroupAttendeeList(GroupNo);
            }
        }
        /// <summary>
        /// This returns nothing, so the caller gets no indication whether there was anything to
        /// cancel.
        /// </summary>
        public static void CancelSetConfGroupFunctionList()
        {
            lock (locker)
            {
                m_EngPBXControl.CancelSetConfGroupFunctionList();
            }
        }
        /// <summary>
        /// The parameter here is named server rather than ascId, but it is forwarded as the target
        /// association in the same way.
        /// </summary>
        public static bool GetSystemDataInfoCOSSetting(int server)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetSystemDataInfoCOSSetting(server);
            }
        }
        public static bool GetSystemDataInfoCentralizedVM(int server)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetSystemDataInfoCentralizedVM(server);
            }
        }
        public static bool GetSystemDataInfoPbxNumber(int server)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetSystemDataInfoPbxNumber(server);
            }
        }
        /// <summary>
        /// This registers a GetCAServerLicenseInfo ID under server, then sends with it.
        /// </summary>
        public static bool GetCAServerLicenseInfo(int server)
        {
            lock (locker)
            {
                int iReqId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerLicenseInfo,
                                                                     server);
                return m_EngPBXControl.GetCAServerLicenseInfo(server, iReqId);
            }
        }
        /// <summary>
        /// This reuses the caller's reqId for server.
        /// </summary>
        public static bool GetCAServerLicenseInfo(int server, int reqId)
        {
            lock (locker)
            {
                return m_EngPBXControl.GetCAServerLicenseInfo(server, reqId);
            }
        }

        /// <summary>
        /// This sets the flow status for one call in a conference group. The reply is delivered
        /// through m_SetConfGroupFlowStatusReturn.
        /// </summary>
        public static bool SetConfGroupFlowStatus(int confGroupNo, string CallID, CDataStrucMain.ConfFlowStatus flowStatus)
        {
            lock (locker)
            {
                return m_EngPBXControl.SetConfGroupFlowStatus(confGroupNo, CallID, flowStatus);
            }
        }
        /// <summary>
        /// This requests UM group members for a dial number on ownServer. There is no ascId
        /// overload.
        /// </summary>
        public static bool GetUMGroupMember(string umGroupDialNo)
        {
            lock (locker)
            {
                return m_EngGetListMember.GetUMGroupMember(umGroupDialNo, CDataStrucServerInfor.serverType.ownServer);
            }
        }
        public static bool GetUMGroupList()
        {
            lock (locker)
            {
                return m_EngGetListMember.GetUMGroupList(CDataStrucServerInfor.serverType.ownServer);
            }
        }
        
        /// <summary>
        /// The call-status setters store one handler per status and do not take locker, like the
        /// other setters.
        /// </summary>
        public static void CallStatusConferencedEvent(CallStatusConferenced_Event funcPointer)
        {
            m_CallSatusConferencedEvent = funcPointer;
        }
        public static void CallStatusConnectionClearedEvent(CallStatusConnectionCleared_Event funcPointer)
        {
            m_CallStatusConnectionClearedEvent = funcPointer;
        }
        public static void CallStatusDeliveredEvent(CallStatusDelivered_Event funcPointer)
        {
            m_CallStatusDeliveredEvent = funcPointer;
        }
        public static void CallStatusDivertedEvent(CallStatusDiverted_Event funcPointer)
        {
            m_CallStatusDivertedEvent = funcPointer;
        }
        public static void CallStatusEstablishedEvent(CallStatusEstablished_Event funcPointer)
        {
            m_CallStatusEstablishedEvent = funcPointer;
        }
        public static void CallStatusFailedEvent(CallStatusFailed_Event funcPointer)
        {
            m_CallStatusFailedEvent = funcPointer;
        }
        public static void CallStatusHeldEvent(CallStatusHeld_Event funcPointer)
        {
            m_CallStatusHeldEvent = funcPointer;
        }
        public static void CallStatusOriginatedEvent(CallStatusOriginated_Event funcPointer)
        {
            m_CallStatusOriginatedEvent = funcPointer;
        }
        public static void CallStatusRetrievedEvent(CallStatusRetrieved_Event funcPointer)
        {
            m_CallStatusRetrievedEvent = funcPointer;
        }
        public static void CallStatusServiceInitiatedEvent(CallStatusServiceInitiated_Event funcPointer)
        {
            m_CallStatusServiceInitiatedEvent = funcPointer;
        }
        public static void CallStatusTransferredEvent(CallStatusTransferred_Event funcPointer)
        {
            m_CallStatusTransferredEvent = funcPointer;
        }
        public static void CallStatusUnconferencedEvent(CallStatusUnconferenced_Event funcPointer)
        {
            m_CallStatusUnconferencedEvent = funcPointer;
        }

        /// <summary>
        /// This registers a GetNetworkServerID ID against serverID, then forwards the ID first and
        /// the server second.
        /// </summary>
        public static bool GetGenericNetworkServerID(int serverID)
        {
            lock (locker)
            {
                int reqID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetNetworkServerID, serverID);
                return m_EngServerInfor.GetGenericNetworkServerID(reqID, serverID);
            }
        }
        /// <summary>
        /// Both parameters are int and are forwarded in order (reqID, serverID). Swapping them at a
        /// call site still compiles.
        /// </summary>
        public static bool GetGenericNetworkServerID(int reqID, int serverID)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetGenericNetworkServerID(reqID, serverID);
            }
        }

        /// <summary>
        /// This exposes request ID registration under locker, so a caller can get an ID first and
        /// pass it to any overload that accepts reqId.
        /// </summary>
        public static int GenerateReqID(CDataStrucMain.APIFunctonList apiID, int serverID)
        {
            lock (locker)
            {
                // Each call registers a new ID. Requesting an ID and never using it leaves that
                // registration in CRequestIdController.
                return CRequestIdController.RegisterFunctionID(apiID, serverID);
            }
        }
        public static void GetGenericNetworkServerID_Result(GetGenericNetworkServerID_Return funcPointer)
        {
            m_GetGenericNetworkServerID = funcPointer;
        }
        /// <summary>
        /// This forwards to SentGenericEventLoginCompleted for serverID and returns its bool.
        /// </summary>
        public static bool SentLoginCompleteGenericEvent(int serverID)
        {
            lock (locker)
            {
                return m_EngServerInfor.SentGenericEventLoginCompleted(serverID);
            }
        }			
		/// <summary>
		/// This registers APIFunctonList.GetCAServerVersion for ownServer and sends the version
		/// request with that ID.
		/// </summary>
		public static bool GetGenericServerVersion()
        {
            lock (locker)
            {
                int reqID = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetCAServerVersion, CDataStrucServerInfor.serverType.ownServer);
                return m_EngServerInfor.GetGenericServerVersion(reqID, CDataStrucServerInfor.serverType.ownServer);
            }
        }
        /// <summary>
        /// Despite the different name, this calls the same GetGenericServerVersion with the
        /// caller's reqID and serverID. No registration is done.
        /// </summary>
        public static bool GetGenericNetworkServerVersion(int reqID, int serverID)
        {
            lock (locker)
            {
                return m_EngServerInfor.GetGenericServerVersion(reqID, serverID);
            }
        }
        /// <summary>
        /// This stores the handler for both version requests above in m_GetGenericServerVersion.
        /// </summary>
        public static void GetGenericServerVersion_Result(GetGenericServerVersion_Return funcPointer)
        {
            m_GetGenericServerVersion = funcPointer;
        }
        #endregion

        /// <summary>
        /// This registers the UM group list callback. GetUMGroupList requests it from ownServer.
        /// </summary>
        public static void GetUMGroupList_Result(GetUMGroupList_Return funcPointer)
        {
            m_GetUMGroupListReturn = funcPointer;
        }

        public static void GetUMGroupMember_Result(GetUMGroupMember_Return funcPointer)
        {
            m_GetUMGroupMemberReturn = funcPointer;
        }


        /// <summary>
        /// 1つのデバイスの所属場所を取得する。
        /// </summary>
        public static bool GetDeviceLocation(string strExtensionNo)
        {
            // This targets ownServer only. The reply goes to the handler stored by
            // GetDeviceLocation_Result.
            lock (locker)
            {
                return m_EngPBXControl.GetDeviceLocation(strExtensionNo, CDataStrucServerInfor.serverType.ownServer);
            }
        }

        public static void GetDeviceLocation_Result(GetDeviceLocation_Return funcPointer)
        {
            m_GetDeviceLocation = funcPointer;
        }

        /// <summary>
        /// 要求API：ネットワーク内の在席者情報リストを取得（個人・グループ用）
        /// </summary>
        public static bool GetNetworkInterfaceDeviceList()
        {
            // This targets ownServer through list-member. The reply goes to
            // m_GetNetworkInterfaceDeviceList.
            lock (locker)
            {
                return m_EngGetListMember.GetNetworkInterfaceDeviceList(CDataStrucServerInfor.serverType.ownServer);
            }
        }

        public static void GetNetworkInterfaceDeviceList_Result(GetNetworkInterfaceDeviceList_Return funcPointer)
        {
            m_GetNetworkInterfaceDeviceList = funcPointer;
        }

        /// <summary>
        /// ネットワーク内の在席者情報をイベント通知。
        /// </summary>
        public static void LocationStatusEvent_Event(LocationStatus_Event funcPointer)
        {
            // This replaces any earlier location handler, as with the other event setters.
            m_LocationStatusEvent = funcPointer;
        }

        /// <summary>
        /// 指定したデータベース接続先毎の不在着メモリ件数を削除をする
        /// </summary>
        /// <returns>true:正常  false:異常</returns>
        public static bool DeleteMissedCallReq()
        {
            // This forwards to DelMissedCallReq on ownServer only. There is no association
            // overload.
            lock (locker)
            {
                return m_EngServerInfor.DelMissedCallReq(CDataStrucServerInfor.serverType.ownServer);
            }
        }
        #endregion

        #region デリゲート定義
        /// <summary>
        /// Every callback type below returns void, so a handler cannot send a value back to the
        /// engine.
        /// </summary>
        public delegate void APIError_Event(CDataStrucPBXEvent.APIError result);
        public delegate void AbsentMessage_Event(CDataStrucPBXEvent.AbsentMessageEvent result);
        public delegate void AgentLoginStatusEvent_Return(CDataStrucPBXEvent.AgentLoginStatusEvent result);
        public delegate void AllAgentLoginStatusEvent_Return(CDataStrucPBXEvent.AllAgentLoginStatusEvent result);
        public delegate void AnswerCall_Return(CDataStructCallControl.AnswerCall result);
        public delegate void BackInService_Event(CDataStrucPBXEvent.BackInServiceEvent result);
        public delegate void BusyOverride_Return(CDataStructCallControl.BusyOverride result);
        public delegate void ButtonPress_Event(CDataStrucPBXEvent.ButtonPressEvent result);
        public delegate void ButtonPress_Return(CDataStructCallControl.ButtonPress result);
        public delegate void CALoginState_Event(CDataStrucPBXEvent.CALoginStateEvent result);
        /// <summary>
        /// This login callback takes a PBX-control CALogin result, for both CALogin and the
        /// CAServerLogin overloads that register the CALogin function ID.
        /// </summary>
        public delegate void CALogin_Return(CDataStrucPBXControl.CALogin loginResult);
        public delegate void CALogout_Event(CDataStrucPBXControl.CALogoutEvent result);
        public delegate void CALogout_Return(CDataStrucPBXControl.CALogout result);
        public delegate void CAServerCOSManagerSetting_Return(CDataStrucServerInfor.CAServerCOSManagerSetting result);
        public delegate void CAServerContactAvailability_Event(CDataStrucServerInfor.CAServerContactAvailabilityEvent result);
        public delegate void CAServerDataChanged_Event(CDataStrucServerInfor.CAServerDataChangedEvent result);
        public delegate void CAServerRestart_Event(CDataStrucPBXEvent.CAServerRestartEvent result);
        public delegate void CAServerVerifyLogin_Return(CDataStrucServerInfor.CAServerVerifyLogin result);
        public delegate void CallBackInvoke_Return(CDataStructCallControl.CallBackInvoke result);
        public delegate void CallBackMessage_Event(CDataStrucPBXEvent.CallBackMessageEvent result);
        public delegate void CallBackNotification_Event(CDataStrucServerInfor.CallBackNotificationEvent result);
        public delegate void CallBack_Return(CDataStructCallControl.CallBack result);
        public delegate void CallInformation_Event(CDataStrucPBXEvent.CallInformationEvent result);
        public delegate void CallPickup_Return(CDataStructCallControl.CallPickup result);
        public delegate void CallStatusConferenced_Event(CDataStrucCallStatusEvent.ConferencedEvent result);
        public delegate void CallStatusConnectionCleared_Event(CDataStrucCallStatusEvent.ConnectionClearedEvent result);
        public delegate void CallStatusDelivered_Event(CDataStrucCallStatusEvent.DeliveredEvent result);
        public delegate void CallStatusDiverted_Event(CDataStrucCallStatusEvent.DivertedEvent result);
        public delegate void CallStatusEstablished_Event(CDataStrucCallStatusEvent.EstablishedEvent result);
        public delegate void CallStatusFailed_Event(CDataStrucCallStatusEvent.FailedEvent result);
        public delegate void CallStatusHeld_Event(CDataStrucCallStatusEvent.HeldEvent result);
        public delegate void CallStatusOriginated_Event(CDataStrucCallStatusEvent.OriginatedEvent result);
        public delegate void CallStatusRetrieved_Event(CDataStrucCallStatusEvent.RetrievedEvent result);
        public delegate void CallStatusServiceInitiated_Event(CDataStrucCallStatusEvent.ServiceInitiatedEvent result);
        public delegate void CallStatusTransferred_Event(CDataStrucCallStatusEvent.TransferredEvent result);
        public delegate void CallStatusUnconferenced_Event(CDataStrucCallStatusEvent.UnconferencedEvent result);
        public delegate void CallWaiting_Return(CDataStructCallControl.CallWaiting result);
        public delegate void CancelWrapUp_Return(CDataStrucICDGroup.CancelWrapUp result);
        public delegate void ChangeLoginPassword_Return(CDataStrucPBXControl.ChangeLoginPassword result);
        public delegate void ClearConnection_Return(CDataStructCallControl.ClearConnection result);
        public delegate void ConfGroupFlowStatus_Event(CDataStrucPBXEvent.ConfGroupFlowStatusEvent result);
        public delegate void ConfGroupStatus_Event(CDataStrucPBXEvent.ConfGroupStatusEvent result);
        public delegate void ConferenceCall_Return(CDataStructCallControl.ConferenceCall result);
        public delegate void DNDOverride_Return(CDataStructCallControl.DNDOverride result);
        public delegate void DeleteMessageWaiting_Return(CDataStructCallControl.DeleteMessageWaiting result);
        /// <summary>
        /// The payload type name ends in EventResult rather than Event, unlike the other PBX event
        /// delegates.
        /// </summary>
        public delegate void DeviceCallStatus_Event(CDataStrucPBXEvent.DeviceCallStatusEventResult result);
        public delegate void DeviceLineStatus_Event(CDataStrucPBXEvent.DeviceLineStatusEvent result);
        public delegate void DeviceServiceStatus_Event(CDataStrucPBXEvent.DeviceServiceStatusEvent result);
        public delegate void DialDigits_Return(CDataStructCallControl.DialDigits result);
        public delegate void DoorOpen_Return(CDataStructCallControl.DoorOpen result);
        public delegate void GetAbsentMessage_Return(CDataStructGetListMember.GetAbsentMessage result);
        public delegate void GetAgentLoginStatus_Return(CDataStrucICDGroup.GetAgentLoginStatus result);
        public delegate void GetAllAbsentMessage_Return(CDataStructGetListMember.GetAllAbsentMessage result);
        public delegate void GetAllCallLockLog_Return(CDataStructGetListMember.GetAllCallLockLogResult result);
        public delegate void GetAllFwdDnd_Return(CDataStructGetListMember.GetAllFwdDnd result);
        public delegate void GetAllRemoteLock_Return(CDataStructGetListMember.GetAllRemoteLockResult result);
        public delegate void GetAllSxdpMasterExtension_Return(CDataStructGetListMember.GetAllSxdpMaster result);
        public delegate void GetAllTenantSystemSpeedDialRevision_Return(CDataStrucPBXControl.GetAllTenantSpeedDialRevisionResult result);
        /// <summary>
        /// This takes a List directly, so a handler iterates entries itself rather than reading a
        /// wrapper object.
        /// </summary>
        public delegate void GetAllTenantSystemSpeedDial_Return(List<CDataStructGetListMember.SystemSpeedDial> result);
        public delegate void GetAllWakeup_Return(CDataStructGetListMember.GetAllWakeUpListResult result);
        public delegate void GetBroadcastGroupList_Return(CDataStructGetListMember.GetBroadcastGroupList result);
        public delegate void GetBroadcastGroupMember_Return(CDataStructGetListMember.GetBroadcastGroupMember result);
        public delegate void GetCAEnabledICDGroupList_Return(CDataStrucICDGroup.GetCAEnabledICDGroupList result);
        public delegate void GetCAIPAddress_Return(CDataStrucPBXControl.GetCAIPAddress result);
        public delegate void GetCALoginState_Return(CDataStrucPBXControl.GetCALoginState result);
        public delegate void GetCAServerComContactList_Return(CDataStrucServerInfor.GetCAServerComContactList result);
        public delegate void GetCAServerDataRevision_Return(CDataStrucServerInfor.GetCAServerDataRevision result);
        public delegate void GetCAServerDialModification_Return(CDataStrucServerInfor.GetCAServerDialModification result);
        public delegate void GetCAServerFunctionList_Return(CDataStrucServerInfor.GetCAServerFunctionList result);
        public delegate void GetCAServerFunctionName_Return(CDataStrucServerInfor.GetCAServerFunctionName result);
        /// <summary>
        /// The delegate name says LdapInfo, but the payload is LdapInfoListResult.
        /// </summary>
        public delegate void GetCAServerLdapInfo_Return(CDataStrucServerInfor.LdapInfoListResult result);
        public delegate void GetCAServerLicenseInfo_Return(CDataStrucServerInfor.GetCAServerLicenseInfo result);
        public delegate void GetCAServerMissedCall_Return(CDataStrucServerInfor.GetCAServerMissedCall result);
        public delegate void GetCAServerNetworkDepartment_Return(CDataStrucServerInfor.GetCAServerNetworkDepartment result);
        public delegate void GetCAServerOtherCAServersInfo_Return(CDataStrucServerInfor.GetCAServerOtherCAServersInfo result);
        public delegate void GetCAServerScheduleList_Return(CDataStrucServerInfor.GetCAServerScheduleList result);
        public delegate void GetCAServerSystemAlarm_Return(CDataStrucServerInfor.GetCAServerSystemAlarm result);
        public delegate void GetCAServerUserProfile_Return(CDataStrucServerInfor.GetCAServerUserProfile result);
        public delegate void GetCAServerVMInfo_Return(CDataStrucServerInfor.GetCAServerVMInfo result);
        public delegate void GetCOSSettingList_Return(CDataStructGetListMember.GetCOSSettingListResult result);
        public delegate void GetCallInfo_Return(CDataStructCallControl.GetCallInfo result);
        public delegate void GetCentralizedVMList_Return(CDataStructGetListMember.GetCentralizedVMListResult result);
        public delegate void GetConfGroupAttendeeList_Return(CDataStructGetListMember.GetConfGroupAttendeeListResult result);
        public delegate void GetConfGroupCallMode_Return(CDataStrucPBXControl.GetConfGroupCallModeResult result);
        public delegate void GetConfGroupList_Return(CDataStructGetListMember.GetConfGroupListResult result);
        public delegate void GetConfGroupMemberList_Return(CDataStructGetListMember.GetConfGroupMemberListResult result);
        public delegate void GetDeviceLocation_Return(CDataStrucPBXControl.GetDeviceLocation result);
        public delegate void GetDoorphoneList_Return(CDataStructGetListMember.GetDoorphoneList result);
        /// <summary>
        /// The payload is GetExchangeScheduleKeywordList, even though the delegate is named
        /// ...Result_Return.
        /// </summary>
        public delegate void GetExchangeScheduleKeywordResult_Return(CDataStrucServerInfor.GetExchangeScheduleKeywordList result);
        public delegate void GetExtDevData_Return(CDataStructGetListMember.GetExtDevData result);
        public delegate void GetExtensionGroupList_Return(CDataStructGetListMember.GetExtensionGroupList result);
        public delegate void GetExtensionGroupMember_Return(CDataStructGetListMember.GetExtensionGroupMember result);
        public delegate void GetExternalPager_Return(CDataStructGetListMember.GetExternalPager result);
        public delegate void GetExternalSensorList_Return(CDataStructGetListMember.GetExternalSensorList result);
        public delegate void GetFeatureList_Return(CDataStructGetListMember.GetFeatureList result);
        public delegate void GetFwdDnd_Return(CDataStructGetListMember.GetFwdDnd result);
        public delegate void GetGenericNetworkServerID_Return(CDataStrucServerInfor.GetCAServerIDResult result);
        public delegate void GetGenericServerVersion_Return(CDataStrucServerInfor.GetCAServerVersion result);
        public delegate void GetICDGroupLoginLogoutState_Return(CDataStructGetListMember.GetICDGroupLoginLogoutState result);
        public delegate void GetIncomingGroupList_Return(CDataStructGetListMember.GetIncomingGroupList result);
        public delegate void GetIncomingGroupMember_Return(CDataStructGetListMember.GetIncomingGroupMember result);
        public delegate void GetMessageWaiting_Return(CDataStructGetListMember.GetMessageWaiting result);
        public delegate void GetNetworkInterfaceDeviceList_Return(CDataStructGetListMember.GetNetworkInterfaceDeviceList result);
        public delegate void GetPagingGroup_Return(CDataStructGetListMember.GetPagingGroup result);
        public delegate void GetParkDevice_Return(CDataStructGetListMember.GetParkDevice result);
        public delegate void GetPbxNumber_Return(CDataStructGetListMember.GetPbxNumberResult result);
        public delegate void GetSVMList_Return(CDataStructGetListMember.GetSVMList result);
        /// <summary>
        /// This takes no parameter, as does SpeedDialChange_Event, so it carries only the
        /// notification.
        /// </summary>
        public delegate void GetScheduleList_Event();
        public delegate void GetSupervisorReport_Return(CDataStrucPBXControl.GetSupervisorReport result);
        public delegate void GetSystemDataInfoCOS_Return(CDataStrucPBXControl.GetSystemDataInfoCOSResult result);
        public delegate void GetSystemDataInfoCallLockLog_Return(CDataStrucServerInfor.GetSystemDataInfoCallLockLog result);
        public delegate void GetSystemDataInfoRemoteLock_Return(CDataStrucServerInfor.GetSystemDataInfoRemoteLock result);
        public delegate void GetSystemDataInfoSxdpMaster_Return(CDataStrucPBXControl.GetSystemDataInfoSxdpMaster result);
        public delegate void GetSystemDataInfoWakeUp_Return(CDataStrucServerInfor.GetSystemDataInfoWakeUp result);
        public delegate void GetSystemID_Return(CDataStrucPBXControl.GetSystemID reqResult);
        public delegate void GetSystemInformation_Return(CDataStrucPBXControl.GetSystemInformation result);
        public delegate void GetSystemSpeedDial_Return(CDataStructGetListMember.GetSystemSpeedDial result);
        public delegate void GetTimeService_Return(CDataStrucPBXControl.GetTimeService reqResult);
        public delegate void GetTrunkGroupList_Return(CDataStructGetListMember.GetTrunkGroupList result);
        public delegate void GetTrunkGroupMember_Return(CDataStructGetListMember.GetTrunkGroupMember result);
        public delegate void GetUMGroupList_Return(CDataStructGetListMember.GetUMGroupList result);
        public delegate void GetUMGroupMember_Return(CDataStructGetListMember.GetUMGroupMember result);
        public delegate void GetVMGroupList_Return(CDataStructGetListMember.GetVMGroupList result);
        public delegate void GetVMGroupMember_Return(CDataStructGetListMember.GetVMGroupMember result);
        public delegate void HoldCall_Return(CDataStructCallControl.HoldCall result);
        public delegate void ICDGroupLogin_Return(CDataStrucICDGroup.ICDGroupLogin result);
        public delegate void ICDGroupLogout_Return(CDataStrucICDGroup.ICDGroupLogout result);
        public delegate void ICDGroupMonitorEvent_Return(CDataStrucPBXEvent.ICDGroupMonitorEvent result);
        public delegate void ICDGroupReportEvent_Return(CDataStrucPBXEvent.ICDGroupReportEvent result);
        public delegate void LANDisconnectedEvent_Return(CDataStrucPBXEvent.LANDisconnectedEvent result);
        public delegate void LeaveMessageWaiting_Return(CDataStructCallControl.LeaveMessageWaiting result);
        public delegate void ListenIn_Return(CDataStructCallControl.ListenIn result);
        public delegate void LocalAlarm_Event(CDataStrucPBXEvent.LocalAlarmEvent result);
        public delegate void LocationStatus_Event(CDataStrucPBXEvent.LocationStatusEvent result);
        public delegate void MakeCall_Return(CDataStructCallControl.MakeCall result);
        public delegate void MessageWaiting_Event(CDataStrucPBXEvent.MessageWaitingEvent result);
        public delegate void OutOfService_Event(CDataStrucPBXEvent.OutOfServiceEvent result);
        public delegate void PBXConnected_Event(CDataStrucPBXEvent.CAServerPBXConnectEvent result);
        /// <summary>
        /// This takes the same CAServerPBXConnectEvent payload as PBXConnected_Event. The two are
        /// still distinct delegate types and are not assignable to each other.
        /// </summary>
        public delegate void PBXDisconnected_Event(CDataStrucPBXEvent.CAServerPBXConnectEvent result);
        public delegate void ParkCall_Return(CDataStructCallControl.ParkCall result);
        public delegate void ParkRetrieve_Return(CDataStructCallControl.ParkRetrieve result);
        public delegate void PrepareConference_Return(CDataStructCallControl.PrepareConference result);
        public delegate void PrepareTransfer_Return(CDataStructCallControl.PrepareTransfer result);
        public delegate void RedirectCall_Return(CDataStructCallControl.RedirectCall result);
        public delegate void ResetReportICDGroup_Return(CDataStrucICDGroup.ResetReportICDGroup result);
        public delegate void RetrieveCall_Return(CDataStructCallControl.RetrieveCall result);
        public delegate void RingStatus_Event(CDataStrucPBXEvent.RingStatusEvent result);
        public delegate void SendDTMF_Return(CDataStructCallControl.SendDTMF result);
        public delegate void SendFlash_Return(CDataStructCallControl.SendFlash result);
        public delegate void ServiceCompletionFailure_Event(CDataStrucPBXEvent.ServiceCompletionFailureEvent result);
        public delegate void SetAbsentMessage_Return(CDataStrucPBXControl.SetAbsentMessage result);
        public delegate void SetCAIPAddress_Return(CDataStrucPBXControl.SetCAIPAddress result);
        public delegate void SetCAServerComContactList_Return(CDataStrucServerInfor.SetCAServerComContactList result);
        public delegate void SetCAServerFunctionList_Return(CDataStrucServerInfor.SetCAServerFunctionList result);
        public delegate void SetCAServerFunctionName_Return(CDataStrucServerInfor.SetCAServerFunctionName result);
        public delegate void SetCAServerLdapInfoList_Return(CDataStrucServerInfor.SetCAServerLdapInfoList result);
        public delegate void SetCAServerScheduleList_Return(CDataStrucServerInfor.SetCAServerScheduleList result);
        public delegate void SetCAServerUserProfile_Return(CDataStrucServerInfor.SetCAServerUserProfile result);
        public delegate void SetCAServerWebLogonSecurity_Return(CDataStrucServerInfor.SetCAServerWebLogonSecurity result);
        /// <summary>
        /// The payload type SetExchangeScheduleKeywordResult differs in name from the delegate's
        /// List suffix.
        /// </summary>
        public delegate void SetExchangeScheduleKeywordList_Return(CDataStrucServerInfor.SetExchangeScheduleKeywordResult result);
        public delegate void SetFwdDnd_Return(CDataStrucPBXControl.SetFwdDnd result);
        public delegate void SetSystemDataInfoRemoteLock_Return(CDataStrucServerInfor.SetSystemDataInfoRemoteLock result);
        public delegate void SetSystemDataInfoWakeUp_Return(CDataStrucServerInfor.SetSystemDataInfoWakeUp result);
        public delegate void SetSystemDataPasswordClear_Return(CDataStrucServerInfor.SetSystemDataPasswordClear result);
        public delegate void SetSystemSpeedDial_Return(CDataStrucPBXControl.SetSystemSpeedDial result);
        public delegate void SetTimeService_Return(CDataStrucPBXControl.SetTimeService result);
        public delegate void SetWrapUp_Return(CDataStrucICDGroup.SetWrapUp result);
        public delegate void SpeedDialChange_Event();
        public delegate void SplitCall_Return(CDataStructCallControl.SplitCall result);
        /// <summary>
        /// The monitor start and stop callbacks use PBX-control result types, while the ICD group
        /// monitor callbacks use ICD-group result types.
        /// </summary>
        public delegate void StartCAMonitor_Return(CDataStrucPBXControl.StartCAMonitor result);
        public delegate void StartMonitorICDGroup_Return(CDataStrucICDGroup.StartMonitorICDGroup result);
        public delegate void StartMonitor_Return(CDataStrucPBXControl.StartMonitor result);
        public delegate void StopMonitorICDGroup_Return(CDataStrucICDGroup.StopMonitorICDGroup result);
        public delegate void StopMonitor_Return(CDataStrucPBXControl.StopMonitor result);
        public delegate void SystemDataChanged_Event(CDataStrucPBXEvent.SystemDataChangedEvent result);
        public delegate void TakeOver_Return(CDataStructCallControl.TakeOver result);
        public delegate void TollChange_Return(CDataStructCallControl.TollChange result);
        public delegate void TransferCall_Return(CDataStructCallControl.TransferCall result);
        public delegate void TransferToVM_Return(CDataStructCallControl.TransferToVM result);
        public delegate void TwoWayRec_Return(CDataStructCallControl.TwoWayRec result);
        #endregion
    }
}
