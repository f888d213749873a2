// Stand-in for the vendor's KXCstaAPI data types (the API of the PBX / CA server): the enums.
// Written from the engine's use of them (ClientEngine), not from the vendor's library.
namespace KXCstaAPI
{
    // Return value of the KXCstaAPILibrary request functions. The engine's request files compare it with
    // eight different "success" spellings; all of them are the one value 0.
    public enum ErrorCode
    {
        OK = 0,
        NoError = 0,
        OctStatusOK = 0,
        Result_No_Error = 0,
        noError = 0,
        KXOK = 0,
        BRA_CSTA_ERROR_NONE = 0,
        NONE = 0,
        InvalidParameter = 1,
        NoSuchDevice = 2,
        NoSuchCall = 3,
        NotLoggedIn = 4,
        RequestRefused = 5
    }

    // Kind of a linked reply (LINKEDREPLYCALLBACK): one per Get* request
    public enum ReplyType
    {
        GetCallInfoReply,
        GetAgentLoginStatusReply,
        GetSystemInfoReply,
        GetAbsentMessageReply,
        GetFWDDNDReply,
        GetMessageWatingReply,
        GetSystemSpeedDialReply,
        GetCALoginStateReply,
        GetFeatureListReply,
        GetTrunkGroupListReply,
        GetTrunkGroupMemberReply,
        GetExtensionGroupListReply,
        GetExtensionGroupMemberReply,
        GetIncomingGroupListReply,
        GetIncomingGroupMemberReply,
        GetVMGroupListReply,
        GetVMGroupMemberReply,
        GetBroadcastGroupListReply,
        GetBroadcastGroupMemberReply,
        GetDoorphoneListReply,
        GetExternalSensorListReply,
        GetSVMListReply,
        GetParkDeviceReply,
        GetICDLoginLogoutStateReply,
        GetExtDevDataReply,
        GetSystemIDReply,
        GetTimeServiceReply,
        GetExternalPagerListReply,
        GetPagingGroupListReply,
        GetCAServerFunctionListReply,
        GetCAServerVoiceMailInfoReply,
        GetCAServerDialModificationReply,
        GetCAServerUserProfileReply,
        GetCAServerScheduleListReply,
        GetCAServerComContactListReply,
        GetCAServerMissedCallReply,
        GetCAServerNetworkDepartmentListReply,
        GetCAServerOtherCAServersInfoReply,
        GetSystemDataInfoWakeUpReply,
        GetSystemDataInfoCallLockLogReply,
        GetSystemDataInfoRemoteLockReply,
        GetCAServerFunctionNameReply,
        GetExchangeScheduleKeywordReply,
        ReplyUnknown,
        GetCAServerLdapInfoReply,
        GetAllAbsentMessageReply,
        GetAllFwdDndReply,
        GetAllWakeupReply,
        GetAllCallLockLogReply,
        GetAllRemoteLockReply,
        GetSystemDataInfoCOSReply,
        GetConfGroupListReply,
        GetConfGroupMemberListReply,
        GetConfGroupAttendeeListReply,
        GetCOSSettingListReply,
        GetCentralizedVMListReply,
        GetPbxNumberReply,
        GetCAServerLicenseInfoReply,
        GetAllSxdpReply,
        GetSystemDataSxdpMasterReply,
        GetUmGroupListReply,
        GetUmGroupMemberListReply,
        GetDeviceLocationReply,
        GetNetworkInterfaceDeviceReply
    }

    // Kind of a request result (RESULTCALLBACK)
    public enum ResultType
    {
        LogInResult,
        MakeCallResult,
        LeaveMessageWaitingResult,
        CallBackResult,
        ListenInResult,
        BusyOverrideResult,
        TakeOverResult,
        PrepareTransferResult,
        TransferCallResult,
        PrepareConferenceResult,
        ConferenceCallResult,
        TransferToVMResult,
        GetCAIPAddressResult,
        GetCAEnabledICDGroupListResult,
        GetSupervisorReportResult,
        GetALLTenantSpeedDialrevisionResult,
        CAServerCOSManagerSettingResult,
        ErrorWithpara,
        ErrorResult,
        LinkResult,
        GetConfGroupCallModeResult,
        GetNetworkServerIDResult,
        GetCAServerVersionResult,
        LogInResult_addition
    }

    // Kind of an unsolicited event (EVENTCALLBACK)
    public enum EventType
    {
        ServerUpdateInternalEndEvent,
        SystemDataChangedEvent,
        MessageWaitingEvent,
        DeviceLineStatusEvent,
        LocalAlarmEvent,
        CallStatusChangedEvent,
        AgentLoginStatusEvent,
        ICDGroupMonitorStatusEvent,
        ICDGroupReportEvent,
        AllAgentLoginStatusEvent,
        LanDisconnectedEvent,
        RingStatusEvent,
        CALoginStateEvent,
        ButtonPressEvent,
        APIErrorInfoEvent,
        CAServerDataChangedEvent,
        CAContactAvailabilityEvent,
        CallBackNotificationEvent,
        DeviceCallStatusEvent,
        GetScheduleListEvent,
        CABackInServiceEvent,
        COutOfServiceEvent,
        CAPBXConnectedEvent,
        CAPBXDisconnectedEvent,
        DeviceServiceStatusEvent,
        ServiceCompletionFailureEvent,
        CAServerRestartEvent,
        CallbackMessageEvent,
        AbsentMessageEvent,
        CallInformationEvent,
        ConfGroupStatusEvent,
        ConfGroupFlowEvent,
        LocationStatusEvent,
        SpeedDialChangeEvent,
        EventLastEvent
    }

    // CallStatusChangedEvent.eventType
    public enum CallStatusEvent
    {
        CallStatusConferenced = 1,
        CallStatusConnectionCleared = 2,
        CallStatusDelivered = 3,
        CallStatusDiverted = 4,
        CallStatusEstablished = 5,
        CallStatusFailed = 6,
        CallStatusHeld = 7,
        CallStatusNetworkReached = 8,
        CallStatusOriginated = 9,
        CallStatusQueued = 10,
        CallStatusRetrieved = 11,
        CallStatusServiceInitiated = 12,
        CallStatusTransferred = 13,
        CallStatusUnconferenced = 14
    }

    // APIErrorInfoEvent.errorType
    public enum APIErrorInfoType
    {
        TIMEOUT = 1
    }

    // ServerMissedCall.memo.additionalData.CallType
    public enum CallType
    {
        CA_CALL_TYPE_INTERNAL = 0,
        CA_CALL_TYPE_UNKOWN = 4
    }
}
