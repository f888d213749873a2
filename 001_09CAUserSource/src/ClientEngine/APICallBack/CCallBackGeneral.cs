/*
 * Routes every reply and event that comes back from the CSTA API layer to the handler object
 * responsible for that function. RequestResult looks up which API function a request ID belongs to
 * and calls the matching method on one of five handler objects: four are passed in by the caller,
 * and the call status handler is created here. APIErrorInfoEvent turns an API error into a fail or
 * timeout result and feeds it back through RequestResult. ClearAllAPIRequestConnect empties the
 * send queue and then does the same for every outstanding request. As a result, normal replies,
 * errors and connection loss all reach the same per-function handler.
 */
using System;
using KXCstaAPI;
using LoggerIF;
using ClientEngine.Controller;
using ClientEngine.DataStructure;


namespace ClientEngine.APICallBack
{
    /// <summary>
    /// 處理所有API的CALL Back及Reply的功能
    /// </summary>
    class CCallBackGeneral
    {
        /// <summary>
        /// Receives call-control replies such as answer, dial, hold, transfer, conference, park and
        /// DTMF. It comes from the constructor, so the caller keeps its own reference to the same
        /// object.
        /// </summary>
        private CCallBackCallControl m_CBCallControl;
        /// <summary>
        /// Receives PBX-level replies: login and logout, device and conference-group monitoring,
        /// system and time information, and several setters. Only these setters and the server-info
        /// setters below are given the result object.
        /// </summary>
        private CCallBackPBXControl m_CBPbxControl;
        /// <summary>
        /// Used only by CallStatusChangedEventHandle, never by RequestResult. Call status events
        /// reach this handler without going through a request ID.
        /// </summary>
        private CCallBackCallStatusEvent m_CBCallStatusEvent;
        /// <summary>
        /// Receives list and member queries, such as group lists and members, absent message,
        /// forward/DND, speed dial, message waiting and park devices. Every call to it passes null
        /// as the third argument.
        /// </summary>
        private CCallBackGetListMember m_CBGetListMember;
        /// <summary>
        /// Receives ICD agent and group replies: agent login status, group login and logout,
        /// monitoring, report reset and wrap-up.
        /// </summary>
        private CCallBackICDGroup m_CBICDGroup;
        /// <summary>
        /// Receives CA server information replies: user profile, function and schedule lists, LDAP,
        /// license, alarms, system-data setters and login verification.
        /// </summary>
        private CCallBackServerInfor m_CBServerInfor;
        

        #region method

        /// <summary>
        /// 初始化相關物件
        /// </summary>
        /// <param name="instCallControl"></param>
        /// <param name="instPBXControl"></param>
        /// <param name="instGetListMember"></param>
        /// <param name="instICDGroup"></param>
        /// <param name="instServerInfor"></param>
        public CCallBackGeneral(CCallBackCallControl instCallControl,
                                    CCallBackPBXControl     instPBXControl,
                                    CCallBackGetListMember  instGetListMember,
                                    CCallBackICDGroup       instICDGroup,
                                    CCallBackServerInfor    instServerInfor)
        {
            // The handlers are stored as given, with no null check. A null handler shows up only
            // as a NullReferenceException when a reply for one of its functions is dispatched, and
            // RequestResult catches that exception.
            m_CBCallControl   = instCallControl;
            m_CBPbxControl    = instPBXControl;
            m_CBGetListMember = instGetListMember;
            m_CBICDGroup      = instICDGroup;
            m_CBServerInfor   = instServerInfor;
            // The call status handler is built here rather than injected. Each CCallBackGeneral
            // therefore has its own instance, and nothing outside this class reaches it through
            // this field.
            m_CBCallStatusEvent = new CCallBackCallStatusEvent();
        }

        /// <summary>
        /// 所有API轉換方法傳回結果的內容
        /// </summary>
        /// <param name="reqID"></param>
        /// <param name="reqResult"></param>
        /// <param name="clsAbsResult"></param>
        public void RequestResult(int reqID, CDataStrucMain.RequestCommonResult reqResult, CClsAbstractResult clsAbsResult)
        {
            // The ID lookup and the handler call run under a single catch. An exception from
            // either ends dispatch for this reply and is not passed back, so a loop such as the
            // one in ClearAllAPIRequestConnect simply goes on to its next ID.
            try           
            {
                // The request ID is the only key. The reply itself does not say which function it
                // answers, so CRequestIdController maps the ID back to the function that issued
                // it. Any function returned here that has no case below falls to the default
                // branch.
                CDataStrucMain.APIFunctonList apiName = CRequestIdController.GetFunctionName(reqID);

                // Each case passes reqID and reqResult on unchanged. Seven call sites forward
                // clsAbsResult: ChangeLoginPassword, SetAbsentMessage, SetFwdDnd,
                // SetSystemDataInfoWakeUp, SetSystemDataInfoRemoteLock, the shared password-clear
                // case and CAServerVerifyLogin. Every other three-argument handler gets null, and
                // the rest take only two arguments.
                switch (apiName)
                {
                    case CDataStrucMain.APIFunctonList.CALogin:
                        // The login reply goes to the PBX control handler with null, so any
                        // clsAbsResult supplied by the caller is not passed on for this function.
                        m_CBPbxControl.LogIn_CallBack(reqID, reqResult, null);
                        break;

                    case CDataStrucMain.APIFunctonList.AnswerCall:
                        // Two-argument handlers such as this one learn the outcome only from
                        // reqResult, which says success, fail or timeout and carries no payload.
                        m_CBCallControl.AnswerCall_CallBack(reqID, reqResult);
                        break;

                    case CDataStrucMain.APIFunctonList.ClearConnection:
                        m_CBCallControl.ClearConnection_CallBack(reqID, reqResult);
                        break;

                    case CDataStrucMain.APIFunctonList.DialDigit:
                        m_CBCallControl.DialDigits_CallBack(reqID, reqResult);
                        break;

                    // The ordinary login-state query and the one for basic mode chat share one
                    // handler. That handler gets no argument saying which of the two was sent,
                    // apart from reqID.
                    case CDataStrucMain.APIFunctonList.GetCALoginState:
                    case CDataStrucMain.APIFunctonList.GetCALoginStateForBasicModeChat:
                        m_CBPbxControl.GetCALoginState_CallBack(reqID, reqResult, null);
                        break;

                    case CDataStrucMain.APIFunctonList.GetSystemID:
                        m_CBPbxControl.GetSystemID_CallBack(reqID, reqResult, null);
                        break;

                    case CDataStrucMain.APIFunctonList.GetSystemInformation:
                        m_CBPbxControl.GetSystemInformation_CallBack(reqID, reqResult, null);
                        break;

                    case CDataStrucMain.APIFunctonList.GetTimeService:
                        m_CBPbxControl.GetTimeService_CallBack(reqID, reqResult, null);
                        break;

                    case CDataStrucMain.APIFunctonList.MakeCall:
                        // MakeCall is one of the call-control handlers that takes a third
                        // argument, and it always gets null here.
                        m_CBCallControl.MakeCall_CallBack(reqID, reqResult, null);
                        break;

                    case CDataStrucMain.APIFunctonList.StartCAMonitor:
                        // Starting a CA monitor and starting a device monitor have separate
                        // handlers on the PBX control object. StopMonitor and the conference-group
                        // monitor start and stop further down go to the same object.
                        m_CBPbxControl.StartCAMonitor_CallBack(reqID, reqResult);
                        break;

                    case CDataStrucMain.APIFunctonList.StartMonitor:
                        // StopMonitor has its own case near the end of the switch, not next to
                        // this one.
                        m_CBPbxControl.StartMonitor_CallBack(reqID, reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetFeatureList:
                        // From here to GetIncomingGroupMember, each case is a list or member query
                        // on m_CBGetListMember with a null third argument.
                        m_CBGetListMember.GetFeatureList_CallBack(reqID, reqResult, null);
                        break;

                    case CDataStrucMain.APIFunctonList.GetTrunkGroupList:
                        m_CBGetListMember.GetTrunkGroupList_CallBack(reqID, reqResult, null);
                        break;

                    case CDataStrucMain.APIFunctonList.GetTrunkGroupMember:
                        m_CBGetListMember.GetTrunkGroupMember_CallBack(reqID, reqResult, null);
                        break;

                    case CDataStrucMain.APIFunctonList.GetExtensionGroupList:
                        m_CBGetListMember.GetExtensionGroupList_CallBack(reqID, reqResult, null);
                        break;

                    case CDataStrucMain.APIFunctonList.GetExtensionGroupMember:
                        m_CBGetListMember.GetExtensionGroupMember_CallBack(reqID, reqResult, null);
                        break;

                    case CDataStrucMain.APIFunctonList.GetIncomingGroupList:
                        m_CBGetListMember.GetIncomingGroupList_CallBack(reqID, reqResult, null);
                        break;

                    case CDataStrucMain.APIFunctonList.GetIncomingGroupMember:
                        m_CBGetListMember.GetIncomingGroupMember_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------                    
                    case CDataStrucMain.APIFunctonList.CALogout:
                        // Among the results produced in this class, RequestTimeOut can reach only
                        // this case, from a CALogout error of type TIMEOUT in APIErrorInfoEvent.
                        // GenerateRLREEvent reaches a CALogout_CallBack that takes a bool instead
                        // of a RequestCommonResult.
                        m_CBPbxControl.CALogout_CallBack(reqID, reqResult);
                        break;

                    case CDataStrucMain.APIFunctonList.CallBack:
                        // The API function named CallBack has its own handler. CallBackInvoke,
                        // further down, is a different function with a different handler on the
                        // same object.
                        m_CBCallControl.CallBack_CallBack(reqID, reqResult, null);
                       
                        break;

                    case CDataStrucMain.APIFunctonList.CallWaiting:
                        // CallWaiting and DNDOverride are two-argument call-control handlers, so
                        // only the outcome flag reaches them.
                        m_CBCallControl.CallWaiting_CallBack(reqID, reqResult);
                        break;

                    case CDataStrucMain.APIFunctonList.DNDOverride:
                        m_CBCallControl.DNDOverride_CallBack(reqID, reqResult);
                        break;

                    case CDataStrucMain.APIFunctonList.GetVMGroupList:
                        // The voice mail group list and its members follow the same null-argument
                        // pattern as the other group queries on the list handler.
                        m_CBGetListMember.GetVMGroupList_CallBack(reqID, reqResult, null);
                        break;

                    case CDataStrucMain.APIFunctonList.GetVMGroupMember:
                        m_CBGetListMember.GetVMGroupMember_CallBack(reqID, reqResult, null);
                        break;

                    case CDataStrucMain.APIFunctonList.GetDoorphoneGroupList:
                        // The enum name and the handler name differ here: GetDoorphoneGroupList is
                        // served by GetDoorphoneList_CallBack.
                        m_CBGetListMember.GetDoorphoneList_CallBack(reqID, reqResult, null);
                        break;

                    case CDataStrucMain.APIFunctonList.GetExternalSensorList:
                        // The external sensor list and the SVM list both go to the list handler
                        // with null.
                        m_CBGetListMember.GetExternalSensorList_CallBack(reqID, reqResult, null);
                        break;
                    case CDataStrucMain.APIFunctonList.GetSVMList:
                        m_CBGetListMember.GetSVMList_CallBack(reqID, reqResult, null);
                        break;
                    // The single-extension absent message and forward/DND queries go to the list
                    // handler. Their setters go to the PBX control handler with clsAbsResult, and
                    // GetAllAbsentMessage and GetAllFwdDnd are separate cases further down.
                    case CDataStrucMain.APIFunctonList.GetAbsentMessage:
                        m_CBGetListMember.GetAbsentMessage_CallBack(reqID,reqResult,null);
                        break;
                    case CDataStrucMain.APIFunctonList.GetFwdDnd:
                        m_CBGetListMember.GetFwdDnd_CallBack(reqID,reqResult,null);
                        break;

                    // The per-tenant and all-tenant speed dial queries share
                    // GetSystemSpeedDial_Process, which is named differently from the _CallBack
                    // targets. Apart from reqID, nothing tells it which of the two queries was
                    // made.
                    case CDataStrucMain.APIFunctonList.GetSystemSpeedDial:
                    case CDataStrucMain.APIFunctonList.GetAllTenantSystemSpeedDial:
                        m_CBGetListMember.GetSystemSpeedDial_Process(reqID,reqResult,null);
                        break;
                        
                    case CDataStrucMain.APIFunctonList.SetCAIPAddress:
                        // Setting the CA IP address takes only the outcome. Reading it back
                        // through GetCAIPAddress further down goes to the same PBX handler with a
                        // null third argument.
                        m_CBPbxControl.SetCAIPAddress_CallBack(reqID, reqResult);
                        break;

                    case CDataStrucMain.APIFunctonList.GetBroadcastGroupList:
                        // The broadcast group list and its members are separate requests, each
                        // dispatched by its own request ID.
                        m_CBGetListMember.GetBroadcastGroupList_CallBack(reqID, reqResult, null);
                        break;

                    case CDataStrucMain.APIFunctonList.GetBroadcastGroupMember:
                        m_CBGetListMember.GetBroadcastGroupMember_CallBack(reqID, reqResult, null);
                        break;
                    //----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetMessageWaiting:
                        // The message waiting query goes to the list handler. LeaveMessageWaiting
                        // and DeleteMessageWaiting go to call control.
                        m_CBGetListMember.GetMessageWaiting_CallBack(reqID, reqResult, null);
                        break;
                    //----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetICDGroupLoginLogoutState:
                        // The ICD group login/logout state query is handled by the list handler,
                        // not by m_CBICDGroup, which takes the ICD login, logout and monitoring
                        // replies further down.
                        m_CBGetListMember.GetICDGroupLoginLogoutState_CallBack(reqID, reqResult, null);
                        break;
                    //----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetSupervisorReport:
                        // The supervisor report goes to the PBX control handler, not to the ICD
                        // handler, even though it sits among group-related functions.
                        m_CBPbxControl.GetSupervisorReport_CallBack(reqID,reqResult,null);
                        break;
                    //----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetExtDevData:
                        // Extension device data and park devices are queries on the list handler.
                        // ParkCall and ParkRetrieve go to call control.
                        m_CBGetListMember.GetExtDevData_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetParkDevice:
                        m_CBGetListMember.GetParkDevice_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.LeaveMessageWaiting:
                        // LeaveMessageWaiting takes a third argument but is always called with
                        // null here. DeleteMessageWaiting further down takes only two.
                        m_CBCallControl.LeaveMessageWaiting_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.ChangeLoginPassword:
                        // This case forwards clsAbsResult. On the error path and the clear-all
                        // path, this handler still runs but receives null, because both call
                        // RequestResult with a null result object.
                        m_CBPbxControl.ChangeLoginPassword_CallBack(reqID,reqResult,clsAbsResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.SetAbsentMessage:
                        // Forwards clsAbsResult the same way as ChangeLoginPassword, including
                        // null when the call comes from an API error or a connection clear.
                        m_CBPbxControl.SetAbsentMessage_CallBack(reqID, reqResult, clsAbsResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.SetFwdDnd:
                        m_CBPbxControl.SetFwdDnd_CallBack(reqID, reqResult, clsAbsResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.SetSystemSpeedDial:
                        // Unlike SetAbsentMessage and SetFwdDnd, the speed dial setter takes no
                        // result object, so only reqResult reports its outcome.
                        m_CBPbxControl.SetSystemSpeedDial_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.CallPickup:
                        m_CBCallControl.CallPickup_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetCallInfo:
                        // The call information query takes a third argument and gets null, like
                        // the other three-argument call-control handlers.
                        m_CBCallControl.GetCallInfo_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.PrepareTransfer:
                        // Preparing a transfer and completing it are separate functions. Each
                        // reply is routed by its own request ID to its own handler.
                        m_CBCallControl.PrepareTransfer_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.TransferCall:
                        m_CBCallControl.TransferCall_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.HoldCall:
                        // Hold, split, retrieve and the other two-argument call-control handlers
                        // below receive only the outcome flag.
                        m_CBCallControl.HoldCall_CallBack(reqID, reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.PrepareConference:
                        // Preparing a conference and completing it are also dispatched as separate
                        // replies, each identified by its own request ID.
                        m_CBCallControl.PrepareConference_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.ConferenceCall:
                        m_CBCallControl.ConferenceCall_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.ParkCall:
                        // ParkCall and ParkRetrieve, further down, go to call control. The park
                        // device list is read through the list handler.
                        m_CBCallControl.ParkCall_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.TransferToVM:
                        // Transfer to voice mail takes a third argument and gets null.
                        m_CBCallControl.TransferToVM_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.TwoWayRec:
                        // Two-way recording, DTMF, flash, split, retrieve, door open and toll
                        // change all share the two-argument pattern on call control.
                        m_CBCallControl.TwoWayRec_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.SendDTMF:
                        m_CBCallControl.SendDTMF_CallBack(reqID,reqResult);
                        break;
                     //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.SendFlash:
                        m_CBCallControl.SendFlash_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.SplitCall:
                        m_CBCallControl.SplitCall_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.RetrieveCall:
                        m_CBCallControl.RetrieveCall_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.ParkRetrieve:
                        m_CBCallControl.ParkRetrieve_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.DoorOpen:
                        m_CBCallControl.DoorOpen_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.TollChange:
                        m_CBCallControl.TollChange_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.SetTimeService:
                        // Setting the time service takes only the outcome. GetTimeService, near
                        // the top of the switch, goes to the same object with null.
                        m_CBPbxControl.SetTimeService_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetCAIPAddress:
                        m_CBPbxControl.GetCAIPAddress_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.DeleteMessageWaiting:
                        // Deleting message waiting is a two-argument call-control handler, unlike
                        // LeaveMessageWaiting, which takes null as a third argument.
                        m_CBCallControl.DeleteMessageWaiting_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------                    
                    case CDataStrucMain.APIFunctonList.RedirectCall:
                        m_CBCallControl.RedirectCall_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.ListenIn:
                        // ListenIn, BusyOverride and TakeOver are the three call-control handlers
                        // in this block that take a third argument, and each gets null.
                        m_CBCallControl.ListenIn_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.BusyOverride:
                        m_CBCallControl.BusyOverride_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.TakeOver:
                        m_CBCallControl.TakeOver_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetAgentLoginStatus:
                        // From here on, the ICD agent and group replies, including SetWrapUp and
                        // CancelWrapUp further down, all go to m_CBICDGroup.
                        m_CBICDGroup.GetAgentLoginStatus_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.ICDGroupLogin:
                        m_CBICDGroup.ICDGroupLogin_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.ICDGroupLogout:
                        m_CBICDGroup.ICDGroupLogout_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetCAEnabledICDGroupList:
                        // The CA-enabled ICD group list is the ICD handler's only list query apart
                        // from agent login status, and it gets null.
                        m_CBICDGroup.GetCAEnabledICDGroupList_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.StartMonitorICDGroup:
                        m_CBICDGroup.StartMonitorICDGroup_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.StopMonitorICDGroup:
                        m_CBICDGroup.StopMonitorICDGroup_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.ResetReportICDGroup:
                        m_CBICDGroup.ResetReportICDGroup_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetPagingGroup:
                        // The paging group and the external pager go back to the list handler,
                        // between the ICD cases.
                        m_CBGetListMember.GetPagingGroup_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetExternalPager:
                        m_CBGetListMember.GetExternalPager_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.SetWrapUp:
                        m_CBICDGroup.SetWrapUp_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.CancelWrapUp:
                        m_CBICDGroup.CancelWrapUp_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetCAServerUserProfile:
                        // GetCAServerUserProfile, GetCAServerComContactList and
                        // GetExchangeScheduleKeywordResult are server-info targets without the
                        // _CallBack suffix. They are dispatched exactly like the rest.
                        m_CBServerInfor.GetCAServerUserProfile(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetCAServerNetworkDepartment:
                        m_CBServerInfor.GetCAServerNetworkDepartment_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.SetCAServerUserProfile:
                        // Server-info setters such as this one take only the outcome, except the
                        // three system-data setters below, which forward clsAbsResult.
                        m_CBServerInfor.SetCAServerUserProfile_CallBack(reqID, reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetCAServerComContactList:
                        m_CBServerInfor.GetCAServerComContactList(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetCAServerVMInfo:
                        m_CBServerInfor.GetCAServerVMInfo_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetCAServerFunctionList:
                        m_CBServerInfor.GetCAServerFunctionList_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetCAServerScheduleList:
                        m_CBServerInfor.GetCAServerScheduleList_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetSystemDataInfoWakeUp:
                        m_CBServerInfor.GetSystemDataInfoWakeUp_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetSystemDataInfoCallLockLog:
                        m_CBServerInfor.GetSystemDataInfoCallLockLog_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetSystemDataInfoRemoteLock:
                        m_CBServerInfor.GetSystemDataInfoRemoteLock_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.SetSystemDataInfoWakeUp:
                        // Setting wake-up data forwards clsAbsResult. The matching
                        // GetSystemDataInfoWakeUp above and GetAllWakeup further down pass null.
                        m_CBServerInfor.SetSystemDataInfoWakeUp_CallBack(reqID, reqResult, clsAbsResult);
                        break;
                    //----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.SetSystemDataInfoRemoteLock:
                        // The remote-lock setter forwards clsAbsResult.
                        // GetSystemDataInfoRemoteLock and GetAllRemoteLock pass null.
                        m_CBServerInfor.SetSystemDataInfoRemoteLock_CallBack(reqID, reqResult, clsAbsResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.SetSystemDataPasswordClear:
                    // Clearing a single password and clearing a list of passwords share one
                    // handler, so both receive clsAbsResult through the same call.
                    case CDataStrucMain.APIFunctonList.SetSystemDataPasswordClearList:
                        m_CBServerInfor.SetSystemDataPasswordClear_CallBack(reqID, reqResult, clsAbsResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetCAServerMissedCall:
                        // The missed-call and other-CA-servers queries are server-info reads with
                        // a null third argument.
                        m_CBServerInfor.GetCAServerMissedCall_CallBack(reqID, reqResult, null);
                        break;
                    //----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetCAServerOtherCAServersInfo:
                        m_CBServerInfor.GetCAServerOtherCAServersInfo_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.SetCAServerFunctionName:
                        // Setting the CA server function name takes only the outcome.
                        // GetCAServerFunctionName below reads it with null.
                        m_CBServerInfor.SetCAServerFunctionName_CallBack(reqID, reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetCAServerFunctionName:
                        m_CBServerInfor.GetCAServerFunctionName_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetCAServerDialModification:
                        m_CBServerInfor.GetCAServerDialModification_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.SetCAServerFunctionList:
                        m_CBServerInfor.SetCAServerFunctionList_CallBack(reqID, reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.SetCAServerScheduleList:
                        m_CBServerInfor.SetCAServerScheduleList_CallBack(reqID, reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.CallBackInvoke:
                        // CallBackInvoke is separate from the CallBack case above, and its handler
                        // takes only two arguments.
                        m_CBCallControl.CallBackInvoke_CallBack(reqID, reqResult);
                        break;
                    //----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.ButtonPress:
                        m_CBCallControl.ButtonPress_CallBack(reqID, reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.SetCAServerLdapInfoList:
                        // The LDAP info setter takes only the outcome. The LDAP info getter below
                        // gets null.
                        m_CBServerInfor.SetCAServerLdapInfoList_CallBack(reqID, reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetCAServerLdapInfo:
                        m_CBServerInfor.GetCAServerLdapInfo_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetAllAbsentMessage:
                        // The All variants of absent message, forward/DND, wake-up, call lock log
                        // and remote lock all go to the list handler with null. Their single-item
                        // setters go elsewhere with clsAbsResult.
                        m_CBGetListMember.GetAllAbsentMessage_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetAllFwdDnd:
                        m_CBGetListMember.GetAllFwdDnd_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetAllWakeup:
                        m_CBGetListMember.GetAllWakeup_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetAllCallLockLog:
                        m_CBGetListMember.GetAllCallLockLog_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetAllRemoteLock:
                        m_CBGetListMember.GetAllRemoteLock_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetAllTenantSpeedDialRevision:
                        // The all-tenant speed dial revision goes to the PBX control handler, not
                        // to the list handler that reads the speed dial entries themselves.
                        m_CBPbxControl.GetAllTenantSpeedDialRevision_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    //取得COS DND的狀態
                    case CDataStrucMain.APIFunctonList.GetSystemDataInfoCOS:
                        m_CBPbxControl.GetSystemDataInfoCOS_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    //停止監聽                    
                    case CDataStrucMain.APIFunctonList.StopMonitor:
                        // Stopping a monitor reports only the outcome, like the two monitor starts
                        // above.
                        m_CBPbxControl.StopMonitor_CallBack(reqID,reqResult);                        
                        break;
                    //-----------------------------------------------------------
                    //開始監聽某一個Conference Group
                    case CDataStrucMain.APIFunctonList.StartConfGroupMonitor:
                        m_CBPbxControl.StartConfGroupMonitor_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    //停止監聽某一個Conference Group
                    case CDataStrucMain.APIFunctonList.StopConfGroupMonitor:
                        m_CBPbxControl.StopConfGroupMonitor_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    //取得某一個Conference Group的Call Mode
                    case CDataStrucMain.APIFunctonList.GetConfGroupCallMode:
                        // The conference group call mode is read through the PBX control handler.
                        // The conference group list, members and attendees are read through the
                        // list handler.
                        m_CBPbxControl.GetConfGroupCallMode_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    //取得Conference Group List
                    case CDataStrucMain.APIFunctonList.GetConfGroupList:
                        m_CBGetListMember.GetConfGroupList_CallBack(reqID,reqResult,null);
                        break; 
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetConfGroupMemberList:
                        m_CBGetListMember.GetConfGroupMemberList_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    //設定某一個Conference Group可以被設定成會議召開或是可以開始指示Push-To-Talk的狀態
                    case CDataStrucMain.APIFunctonList.SetConfGroupFunctionList:
                        // The two conference-group setters take only the outcome on the PBX
                        // control handler.
                        m_CBPbxControl.SetConfGroupFunctionList_CallBack(reqID,reqResult);
                        break;
                     //-----------------------------------------------------------
                    //設定某一個Conference Group可以被設定成會議召開或是可以開始指示Push-To-Talk的狀態
                    case CDataStrucMain.APIFunctonList.SetConfGroupFlowStatus:
                        m_CBPbxControl.SetConfGroupFlowStatus_CallBack(reqID,reqResult);
                        break;
                    //-----------------------------------------------------------
                    //取得某一個Conference Group的與會者列表
                    case CDataStrucMain.APIFunctonList.GetConfGroupAttendeeList:
                        m_CBGetListMember.GetConfGroupAttendeeList_CallBack(reqID,reqResult,null);
                        break;
                     //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetSystemDataInfoCOSSetting:
                        // The enum and handler names differ for the next three cases: COS setting,
                        // centralized VM and PBX number are served by GetCOSSettingList_CallBack,
                        // GetCentralizedVMList_CallBack and GetPbxNumber_CallBack.
                        m_CBGetListMember.GetCOSSettingList_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetSystemDataInfoCentralizedVM:
                        m_CBGetListMember.GetCentralizedVMList_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetSystemDataInfoPbxNumber:
                        m_CBGetListMember.GetPbxNumber_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetCAServerLicenseInfo:
                        // License info and network server ID are server-info reads with null.
                        m_CBServerInfor.GetCAServerLicenseInfo_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetNetworkServerID:
                        m_CBServerInfor.GetNetworkServerID_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetSystemDataInfoSxdpMaster:
                        // The names differ again: GetSystemDataInfoSxdpMaster maps to
                        // GetSystemDataSxdpMaster_CallBack, and GetAllSxdpMasterExtension maps to
                        // GetAllSxdpMaster_CallBack, both on PBX control.
                        m_CBPbxControl.GetSystemDataSxdpMaster_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetAllSxdpMasterExtension:
                        m_CBPbxControl.GetAllSxdpMaster_CallBack(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetUMGroupList:
                        // UM group list and members follow the group list and member pattern on
                        // the list handler.
                        m_CBGetListMember.GetUMGroupList_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetUMGroupMember:
                        m_CBGetListMember.GetUMGroupMember_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetDeviceLocation:
                        // Device location goes to PBX control, while the network interface device
                        // list below goes to the list handler.
                        m_CBPbxControl.GetDeviceLocation_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetNetworkInterfaceDeviceList:
                        m_CBGetListMember.GetNetworkInterfaceDeviceList_CallBack(reqID,reqResult,null);
                        break;
                    //-----------------------------------------------------------
                    //取得Exchange Schedule的Keyword
                    case CDataStrucMain.APIFunctonList.GetExchangeScheduleKeywordResult:
                        m_CBServerInfor.GetExchangeScheduleKeywordResult(reqID, reqResult, null);
                        break;
                    //-----------------------------------------------------------
                    //設定Exchange Schedule的Keyword
                    case CDataStrucMain.APIFunctonList.SetExchangeScheduleKeywordResult:
                        // The setter enum SetExchangeScheduleKeywordResult is served by
                        // SetExchangeScheduleKeywordList_CallBack, which takes only the outcome.
                        m_CBServerInfor.SetExchangeScheduleKeywordList_CallBack(reqID, reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.CAServerVerifyLogin:
                        // CAServerVerifyLogin is the last of the seven call sites that forward
                        // clsAbsResult.
                        m_CBServerInfor.CAServerVerifyLogin_CallBack(reqID, reqResult, clsAbsResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.SetCAServerWebLogonSecurity:
                        m_CBServerInfor.SetCAServerWebLogonSecurity_CallBack(reqID, reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetCAServerDataRevision:
                        // Data revision and system alarm are two-argument server-info handlers, so
                        // they receive no result object.
                        m_CBServerInfor.GetCAServerDataRevision_CallBack(reqID, reqResult);
                        break;
                    //-----------------------------------------------------------
                    case CDataStrucMain.APIFunctonList.GetCAServerSystemAlarm:
                        m_CBServerInfor.GetCAServerSystemAlarm_CallBack(reqID, reqResult);
                        break;
                    //-----------------------------------------------------------
                    default:
                        // This branch runs for any function with no case above. With no handler to
                        // take the reply, the branch itself advances the request queue and raises
                        // the API error event for reqID, so an unmatched reply still moves the
                        // queue on and reaches the client as an error.
                        System.Console.WriteLine("RequestCompleted -> Default");
                        LoggerIF.CEngineLog.writeInfo("[RequestResult]RequestCompleted -> Default");

                        //直接通知ClientEngine下一個API
                        CAPIReqController.GetInstance.NextAPICall();
                        //通知Client發生錯誤訊息
                        CClientEngineClientIF.InvokeAPIErrorEvent(reqID);
                        // Only the default branch calls NextAPICall and InvokeAPIErrorEvent
                        // directly. In every named case, whatever follows a reply is left to the
                        // handler.
                        break;
                }
            }
            catch (System.Exception exc)
            {
                // The exception is written only to the console, not to the engine log, and is not
                // rethrown. RequestResult returns normally whether or not the handler succeeded.
                System.Console.WriteLine("Exception as " + exc.Data.ToString());
            
            }
    
        }

        /// <summary>
        /// 所有API轉換後得到通話狀態事件的處理方式
        /// </summary>
        /// <param name="clsAbsEvent"></param>
        public void CallStatusChangedEventHandle(CClsAbstractEvent clsAbsEvent)
        {
            // The cast expects a CallStatusChangedEvent and is outside any try block. An event of
            // another type throws InvalidCastException back to whoever raised it.
            CallStatusChangedEvent instCallStatus = (CallStatusChangedEvent)clsAbsEvent;
            // The event type is logged before dispatch, so event types dropped by the default
            // branch still leave a trace in the console and the engine log.
            System.Console.WriteLine("[CCallBackGeneral]CallStatusChangedEventHandle --> " + instCallStatus.eventType.ToString());
            LoggerIF.CEngineLog.writeInfo("[CCallBackGeneral]CallStatusChangedEventHandle --> " + instCallStatus.eventType.ToString());

            // Fourteen event types have a handler method on m_CBCallStatusEvent, and each one
            // receives the already-cast event.
            switch (instCallStatus.eventType)
            {
                case CallStatusEvent.CallStatusConferenced:
                    m_CBCallStatusEvent.CallStatusConferencedEvent(instCallStatus);
                    break;

                case CallStatusEvent.CallStatusConnectionCleared:
                    m_CBCallStatusEvent.CallStatusConnectionClearedEvent(instCallStatus);
                    break;

                case CallStatusEvent.CallStatusDelivered:
                    m_CBCallStatusEvent.CallStatusDeliveredEvent(instCallStatus);
                    break;

                case CallStatusEvent.CallStatusDiverted:
                    m_CBCallStatusEvent.CallStatusDivertedEvent(instCallStatus);
                    break;

                case CallStatusEvent.CallStatusEstablished:
                    m_CBCallStatusEvent.CallStatusEstablishedEvent(instCallStatus);
                    break;

                case CallStatusEvent.CallStatusFailed:
                    m_CBCallStatusEvent.CallStatusFailedEvent(instCallStatus);
                    break;

                case CallStatusEvent.CallStatusHeld:
                    m_CBCallStatusEvent.CallStatusHeldEvent(instCallStatus);
                    break;

                case CallStatusEvent.CallStatusNetworkReached:
                    m_CBCallStatusEvent.CallStatusNetworkReachedEvent(instCallStatus);
                    break;

                case CallStatusEvent.CallStatusOriginated:
                    m_CBCallStatusEvent.CallStatusOriginatedEvent(instCallStatus);
                    break;

                case CallStatusEvent.CallStatusQueued:
                    m_CBCallStatusEvent.CallStatusQueuedEvent(instCallStatus);
                    break;

                case CallStatusEvent.CallStatusRetrieved:
                    m_CBCallStatusEvent.CallStatusRetrievedEvent(instCallStatus);
                    break;

                case CallStatusEvent.CallStatusServiceInitiated:
                    m_CBCallStatusEvent.CallStatusServiceInitiatedEvent(instCallStatus);
                    break;

                case CallStatusEvent.CallStatusTransferred:
                    m_CBCallStatusEvent.CallStatusTransferredEvent(instCallStatus);
                    break;

                case CallStatusEvent.CallStatusUnconferenced:
                    m_CBCallStatusEvent.CallStatusUnconferencedEvent(instCallStatus);
                    break;

                // Any other event type is ignored after the log line above, and no error is
                // raised.
                default: break;
            }
        }

        /// <summary>
        /// 接收所有API轉換時發生錯誤的事件處理方式
        /// </summary>
        /// <param name="clsAbsEvent"></param>
        public void APIErrorInfoEvent(CClsAbstractEvent clsAbsEvent)
        {
            // Both branches below overwrite this initial RequestFail. It only gives the variable a
            // value before the lookup.
            CDataStrucMain.RequestCommonResult reqResult = CDataStrucMain.RequestCommonResult.RequestFail;
            CDataStrucMain.APIFunctonList reqFun;
            // The event must be a KXCstaAPI.APIErrorInfoEvent. The cast is outside any try block,
            // so any other type throws back to the caller.
            KXCstaAPI.APIErrorInfoEvent instAPIErrorEvent = (KXCstaAPI.APIErrorInfoEvent)clsAbsEvent;
            // The function is looked up from the failed request's ID so the error can go to the
            // same handler a normal reply would have used.
            reqFun = CRequestIdController.GetFunctionName(instAPIErrorEvent.requestID);

            System.Console.WriteLine("[CCallBackGeneral]APIErrorInfoEvent --> " + instAPIErrorEvent.errorType.ToString());
            LoggerIF.CEngineLog.writeInfo("[CCallBackGeneral]APIErrorInfoEvent --> " + instAPIErrorEvent.errorType.ToString());

            // For example, a TIMEOUT error on a CALogout request gives RequestTimeOut. The same
            // TIMEOUT on MakeCall, or any other error type on CALogout, gives RequestFail.
            if (reqFun == CDataStrucMain.APIFunctonList.CALogout && instAPIErrorEvent.errorType == APIErrorInfoType.TIMEOUT)
            {
                reqResult = CDataStrucMain.RequestCommonResult.RequestTimeOut;
            }
            else
            {
                reqResult = CDataStrucMain.RequestCommonResult.RequestFail;
            }

            // The result built here goes into RequestResult with a null result object, so the
            // error reaches the per-function handler exactly like a failed reply. If the function
            // has no case, the default branch advances the queue and raises the error event.
            RequestResult(instAPIErrorEvent.requestID, reqResult, null);
        }

        /// <summary>
        /// 清除所有發送出去的API Request，便是有外部連線、警示事件發生時也會呼叫
        /// </summary>
        /// <param name="ascId"></param>
        public void ClearAllAPIRequestConnect(int ascId)
        {
            // Exceptions from the queue clear, the table clone or the collector cleanup are caught
            // below. Exceptions from individual reply handlers are already caught inside
            // RequestResult.
            try
            {
                // For an association ID greater than ownServer, only the ID collector entries for
                // that ID are cleared, and the method returns early. The send queue and the
                // outstanding requests are left untouched, and the full cleanup below runs only
                // for ownServer and lower values.
                if (ascId > CDataStrucServerInfor.serverType.ownServer) 
                { 
                    CRequestIdController.ClearIdCollectorListLANDisconnected(ascId);
                    return;
                }

                //清空所有等待發送的API請求
                CAPIReqController.GetInstance.ClearAPIQueue();

                //將所有已發送但還沒有回應的API，回傳失敗的訊息[目前的Action不能即時回傳訊息給等待處理的前端Form]
                if (CRequestIdController.HtReqIdCollection != null && CRequestIdController.HtReqIdCollection.Count > 0)
                {
                    // The loop walks a shallow clone of the table. Reading keys from the live
                    // Hashtable would throw InvalidOperationException if a RequestResult handler
                    // added or removed an entry during the loop.
                    System.Collections.Hashtable copiedHtReqIdCollection = (System.Collections.Hashtable)CRequestIdController.HtReqIdCollection.Clone();

                    // The queue is emptied before this loop. If handling one of these fail replies
                    // asks for the next queued call, as the default branch of RequestResult does,
                    // nothing is left to send.
                    foreach (int iReqID in copiedHtReqIdCollection.Keys)
                    {
                        // For example, with requests 12, 15 and 20 outstanding, three fail replies
                        // are dispatched, each to the handler for its own function. Hashtable
                        // enumeration order is not defined, so they can arrive in any order.
                        LoggerIF.CEngineLog.writeInfo("[CCallBackGeneral][ClearAllAPIRequestConnect] Send Fail Reply ID: " + iReqID);
                        // A handler that throws is caught inside RequestResult, so one failing
                        // reply does not stop the loop over the remaining IDs.
                        RequestResult(iReqID, CDataStrucMain.RequestCommonResult.RequestFail, null);
                    }

                    // Clearing the clone affects only the copy. The live HtReqIdCollection is not
                    // emptied here.
                    copiedHtReqIdCollection.Clear();
                    copiedHtReqIdCollection = null;
                }

                //從收集ReqID Collector，回傳所有還沒收到RequestID且要回傳Fail的功能
                CRequestIdController.ClearIdCollectorListLANDisconnected();
            }
            catch (System.Exception exc)
            {
                // A failure here is logged with its message and not rethrown. Any steps after the
                // one that threw, such as the final collector cleanup, are skipped.
                LoggerIF.CEngineLog.writeInfo("[CCallBackGeneral][ClearAllAPIRequestConnect] Exception: " + exc.Message);
            }
        }

        /// <summary>
        /// 上次CA與Server連線時發生不正常狀況時，產生logout的動作
        /// </summary>
        /// <param name="ascId"></param>
        /// <param name="result"></param>
        public void GenerateRLREEvent(int ascId, bool result)
        {
            // The association ID goes where other calls pass a request ID, and the bool selects a
            // CALogout_CallBack that takes a bool rather than a RequestCommonResult. There is no
            // try block here, so exceptions reach the caller.
            m_CBPbxControl.CALogout_CallBack(ascId, result);
        }

        #endregion
    }
}
