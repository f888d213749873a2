/*
 * Exercises the client engine's static interface end to end: each test sends a request through IF
 * and blocks until the matching result delegate delivers an answer, then asserts on that answer's
 * fields. Requests go through the fixture's Wait or the local Next helper, which register a
 * handler before acting so an early answer is not lost. PBX events are injected with
 * KXCstaAPILibrary.Simulate and caught on the engine's event delegates; Drain relies on delivery
 * order to prove nothing else is still queued. The engine's state is shared by all tests, so tests
 * that change a password, a time service mode or the conference key lock set it back afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ClientEngine.DataStructure;
using KXCstaAPI;
using Xunit;
using static ClientEngine.Tests.CEngineFixture;
using IF = ClientEngine.Controller.CClientEngineClientIF;
using PBX = ClientEngine.DataStructure.CDataStrucPBXControl;
using LM = ClientEngine.DataStructure.CDataStructGetListMember;
using EV = ClientEngine.DataStructure.CDataStrucPBXEvent;
using M = ClientEngine.DataStructure.CDataStrucMain;

namespace ClientEngine.Tests
{
    //! CA session, PBX information / settings and PBX events through CClientEngineClientIF (KXCstaPBX.xml holds the values)
    public class CPBXControlTests
    {
        /// <summary>
        /// The ascId of the own server, used both as a request argument and as the value expected
        /// back in answers and events.
        /// </summary>
        const int Own = CDataStrucServerInfor.serverType.ownServer;
        /// <summary>
        /// Short names for the three result codes the tests compare answers against.
        /// </summary>
        const M.RequestCommonResult Done = M.RequestCommonResult.RequestComplete, Link = M.RequestCommonResult.LinkResult,
                                    Fail = M.RequestCommonResult.RequestFail;

        /// <summary>
        /// Logs in as ext with password and fails the test unless enumLoginResult is OK; other
        /// tests call it with "201"/"4567" for a second extension.
        /// </summary>
        static void Login(string ext = "101", string password = "1234")
        {
            // f.Invoke converts the helper's Action<T> into the engine's own delegate type by
            // method-group conversion, so one helper can serve every result registration.
            PBX.CALogin login = Wait<PBX.CALogin>(f => IF.CALogin_Result(f.Invoke), () => IF.CALogin(ext, password, M.AppTitle.CA_Basic, "127.0.0.1", 33333));
            Assert.Equal(M.CALoginError.OK, login.enumLoginResult);
        }

        //! the first answer that matches, given while action runs
        static T Next<T>(Action<Action<T>> register, Func<T, bool> match, Action action) where T : class
        {
            // Set only by the first matching answer; the null check makes later matches, which
            // keep arriving because the handler stays registered, do nothing.
            T answer = null;
            ManualResetEventSlim done = new ManualResetEventSlim(false);
            // The handler is registered before action runs, so an answer delivered while action is
            // still executing is caught too.
            register(r => { if (answer == null && match(r)) { answer = r; done.Set(); } });
            action();
            // Gives up after 5000 ms and fails the test; a returned answer is never null, because
            // done is only set after answer is assigned.
            Assert.True(done.Wait(5000), "no matching answer came back");
            return answer;
        }

        //! the engine's delegate value for a PBX event raised by the stand-in on its own
        static T Raised<T>(Action<Action<T>> register, EventType type, CClsAbstractEvent pbxEvent) where T : class
        {
            // The filter accepts everything, so the first T of any origin after registration is
            // returned, not necessarily the one this event caused.
            return Next(register, r => true, () => KXCstaAPILibrary.Simulate(type, pbxEvent));
        }

        /// <summary>
        /// Builds a DateTime with millisecond precision from the PBX time fields; out-of-range
        /// fields make the DateTime constructor throw.
        /// </summary>
        static DateTime At(M.CATimeInfo t) => new DateTime(t.year, t.month, t.day, t.hour, t.minute, t.second, t.millisec);

        //! returns when the stand-in has delivered all it posted before (answers and events come in order, on one thread)
        static void Drain()
        {
            // Because delivery is ordered on one thread, the arrival of this disconnect event with
            // ascId 9 means every earlier posted answer and event has already run its handlers.
            Raised<EV.CAServerPBXConnectEvent>(f => IF.PBXDisconnectedEvent_Event(f.Invoke), EventType.CAPBXDisconnectedEvent, new CaServerPbxConnectEvent { ascId = 9 });
        }

        #region CA session
        [Fact]
        public void CALoginOfAnUnknownExtensionIsRefusedAtOnce()
        {
            // An extension the engine does not know is rejected synchronously with false, so no
            // result delegate is waited for.
            Assert.False(IF.CALogin("999", "1234", M.AppTitle.CA_Basic, "127.0.0.1", 33333));
        }

        [Fact]
        public void GetCALoginStateTellsHowEachExtensionIsLoggedIn()
        {
            Login();
            // Asking for one extension gives a list with exactly one entry.
            PBX.GetCALoginState one = Wait<PBX.GetCALoginState>(f => IF.GetCALoginState_Result(f.Invoke), () => IF.GetCALoginState("101"));
            Assert.Equal(M.ExtensionStatus.basic, one.listCALoginState.Single().solbetorCaType);
            // An empty extension with Own asks for every extension; the four are expected in this
            // order, with 103 logged out.
            PBX.GetCALoginState all = Wait<PBX.GetCALoginState>(f => IF.GetCALoginState_Result(f.Invoke), () => IF.GetCALoginState("", Own));
            Assert.Equal(new[] { "101", "102", "103", "201" }, all.listCALoginState.Select(s => s.solbetorExtNumber));
            Assert.Equal(M.ExtensionStatus.logout, all.listCALoginState.Single(s => s.solbetorExtNumber == "103").solbetorCaType);
            // A caller-made request id passed into the request comes back unchanged in the answer,
            // letting the caller match answers to requests.
            int reqId = IF.GenerateReqID(M.APIFunctonList.GetCALoginState, Own);
            PBX.GetCALoginState given = Wait<PBX.GetCALoginState>(f => IF.GetCALoginState_Result(f.Invoke), () => IF.GetCALoginState("102", Own, reqId));
            Assert.Equal(reqId, given.reqId);
            Assert.Equal("102", given.listCALoginState.Single().solbetorExtNumber);
        }

        [Fact]
        public void GetCALoginStateForBasicModeChatAnswersAsThatCall()
        {
            Login();
            // The answer arrives on the ordinary GetCALoginState delegate; only oriAPICall tells
            // which call produced it.
            PBX.GetCALoginState chat = Wait<PBX.GetCALoginState>(f => IF.GetCALoginState_Result(f.Invoke), () => IF.GetCALoginStateForBasicModeChat("101", Own));
            Assert.Equal(M.APIFunctonList.GetCALoginStateForBasicModeChat, chat.oriAPICall);
            Assert.Equal(M.ExtensionStatus.basic, chat.listCALoginState.Single().solbetorCaType);
        }

        [Fact]
        public void StartCAMonitorStartMonitorStopMonitor()
        {
            Login();
            // Without an ascId argument the answer carries Own.
            PBX.StartCAMonitor ca = Wait<PBX.StartCAMonitor>(f => IF.StartCAMonitor_Result(f.Invoke), () => IF.StartCAMonitor("101"));
            Assert.Equal(Link, ca.reqResult);
            Assert.Equal(Own, ca.ascId);
            int reqId = IF.GenerateReqID(M.APIFunctonList.StartCAMonitor, Own);
            Assert.Equal(reqId, Wait<PBX.StartCAMonitor>(f => IF.StartCAMonitor_Result(f.Invoke), () => IF.StartCAMonitor("102", Own, reqId)).reqId);
            Assert.Equal(Link, Wait<PBX.StartMonitor>(f => IF.StartMonitor_Result(f.Invoke), () => IF.StartMonitor("102")).reqResult);
            Assert.Equal(Link, Wait<PBX.StopMonitor>(f => IF.StopMonitor_Result(f.Invoke), () => IF.StopMonitor()).reqResult);
            // An unknown extension is refused synchronously, like CALogin.
            Assert.False(IF.StartMonitor("999"));
        }

        [Fact]
        public void LoginAndLogoutRaiseTheCALoginStateEvent()
        {
            // Filtering on 201 skips login state events for other extensions, such as 101, that
            // earlier logins may still be delivering.
            EV.CALoginStateEvent inEvent = Next<EV.CALoginStateEvent>(f => IF.CALoginStateEvent_Event(f.Invoke), e => e.extensionNo == "201",
                () => Login("201", "4567"));
            Assert.Equal(M.ExtensionStatus.basic, inEvent.caType);
            EV.CALoginStateEvent outEvent = Next<EV.CALoginStateEvent>(f => IF.CALoginStateEvent_Event(f.Invoke), e => e.extensionNo == "201",
                () => Assert.True(IF.CALogout(Own, false)));
            Assert.Equal(M.ExtensionStatus.logout, outEvent.caType);
        }

        [Fact]
        public void CALogoutByAbortAnswersAtOnceAndEndsTheSession()
        {
            Login();
            // An abort logout answers with RequestComplete and reqId 0, since no request id is
            // generated for it.
            PBX.CALogout logout = Wait<PBX.CALogout>(f => IF.CALogout_Result(f.Invoke), () => IF.CALogout(true));
            Assert.Equal(Done, logout.reqResult);
            Assert.Equal(0, logout.reqId);
            // Once the session has ended, GetSystemID is refused synchronously.
            Assert.False(IF.GetSystemID());
        }

        [Fact]
        public void CALogoutEventReachesTheClient()
        {
            // The engine maps ServerUpdateInternalEndEvent to the CALogout event delegate, copying
            // serverType into ascId.
            PBX.CALogoutEvent ended = Raised<PBX.CALogoutEvent>(f => IF.CALogoutEvent_Event(f.Invoke), EventType.ServerUpdateInternalEndEvent,
                new KXCstaAPI.CALogoutEvent { abortType = 1, serverType = Own });
            Assert.Equal(1, ended.abortType);
            Assert.Equal(Own, ended.ascId);
        }
        #endregion

        #region PBX information and settings
        [Fact]
        public void GetSystemIDAndInformation()
        {
            Login();
            Assert.Equal(1, Wait<PBX.GetSystemID>(f => IF.GetSystemID_Result(f.Invoke), () => IF.GetSystemID()).systemID);
            Assert.Equal(Own, Wait<PBX.GetSystemID>(f => IF.GetSystemID_Result(f.Invoke), () => IF.GetSystemID(Own)).ascId);
            // Taken before the request so the PBX clock in the answer must fall between this
            // moment and the assertion.
            DateTime asked = DateTime.Now;
            PBX.GetSystemInformation info = Wait<PBX.GetSystemInformation>(f => IF.GetSystemInformation_Result(f.Invoke), () => IF.GetSystemInformation());
            Assert.Equal(M.PBXType.NS1000, info.pbxType);
            Assert.Equal("3.0", info.ctiVersion);
            // The lower bound has 1 ms slack because At drops sub-millisecond ticks: with asked at
            // 12:00:00.0005, a PBX time of 12:00:00.0007 becomes 12:00:00.000 and would otherwise
            // fall below asked.
            Assert.InRange(At(info.timeInfor), asked.AddMilliseconds(-1), DateTime.Now);
        }

        [Fact]
        public void SetTimeServiceChangesWhatGetTimeServiceReadsAndRaisesSystemDataChanged()
        {
            Login();
            // Next registers for the change event before the SetTimeService request runs, so the
            // test passes whether the event comes before or after the set result.
            EV.SystemDataChangedEvent changed = Next<EV.SystemDataChangedEvent>(f => IF.SystemDataChangedEvent_Event(f.Invoke),
                e => e.systemData == M.SystemDataType.DayNightMode,
                () => Assert.Equal(Link, Wait<PBX.SetTimeService>(f => IF.SetTimeService_Result(f.Invoke), () => IF.SetTimeService(1, M.TimeServiceMode.Lunch)).reqResult));
            Assert.Equal(M.SystemDataChangedType.SystemData, changed.changedType);
            Assert.Equal(M.TimeServiceMode.Lunch, Wait<PBX.GetTimeService>(f => IF.GetTimeService_Result(f.Invoke), () => IF.GetTimeService(1)).mode);
            // Only mode 1 was set; mode 2 still reads Night.
            Assert.Equal(M.TimeServiceMode.Night, Wait<PBX.GetTimeService>(f => IF.GetTimeService_Result(f.Invoke), () => IF.GetTimeService(2, Own)).mode);
            // Sets mode 1 back to Day so the Lunch setting does not carry into later tests that
            // share the engine.
            Wait<PBX.SetTimeService>(f => IF.SetTimeService_Result(f.Invoke), () => IF.SetTimeService(1, M.TimeServiceMode.Day));
            // Mode 0 is refused synchronously.
            Assert.False(IF.GetTimeService(0));
        }

        [Fact]
        public void SetCAIPAddressChangesWhatGetCAIPAddressReads()
        {
            Login();
            // The set answers with LinkResult, while the later get answers with RequestComplete
            // and the stored address and port.
            Assert.Equal(Link, Wait<PBX.SetCAIPAddress>(f => IF.SetCAIPAddress_Result(f.Invoke), () => IF.SetCAIPAddress("102", "127.0.0.2", 40000)).reqResult);
            PBX.GetCAIPAddress address = Wait<PBX.GetCAIPAddress>(f => IF.GetCAIPAddress_Result(f.Invoke), () => IF.GetCAIPAddress("102"));
            Assert.Equal(Done, address.reqResult);
            Assert.Equal("127.0.0.2", address.ipAddress);
            Assert.Equal(40000, address.port);
            // Extension 101 keeps its own address; only 102 was changed.
            Assert.Equal("127.0.0.1", Wait<PBX.GetCAIPAddress>(f => IF.GetCAIPAddress_Result(f.Invoke), () => IF.GetCAIPAddress("101", Own)).ipAddress);
        }

        [Fact]
        public void GetSupervisorReportCountsTheICDGroup()
        {
            Login();
            // Recorded before the reset so report.startTime, which the reset restarts, can be
            // checked against it.
            DateTime reset = DateTime.Now;
            Wait<CDataStrucICDGroup.ResetReportICDGroup>(f => IF.ResetReportICDGroup_Result(f.Invoke), () => IF.ResetReportICDGroup("601"));
            PBX.GetSupervisorReport report = Wait<PBX.GetSupervisorReport>(f => IF.GetSupervisorReport_Result(f.Invoke), () => IF.GetSupervisorReport("601"));
            Assert.Equal(Done, report.reqResult);
            Assert.Equal("601", report.group);
            // The same 1 ms slack as for the system time, because At truncates to milliseconds.
            Assert.InRange(At(report.startTime), reset.AddMilliseconds(-1), DateTime.Now);
            // An unknown group is refused synchronously.
            Assert.False(IF.GetSupervisorReport("699"));
        }

        [Fact]
        public void ChangeLoginPasswordChangesTheCALoginPassword()
        {
            Login();
            Assert.Equal(PBX.ChangeLoginPasswordFailureType.NoError,
                Wait<PBX.ChangeLoginPassword>(f => IF.ChangeLoginPassword_Result(f.Invoke), () => IF.ChangeLoginPassword("201", "4567", "7654")).loginFailureType);
            // The finally block restores password 4567 even if the login with the new password
            // fails, since other tests log in as 201 with 4567.
            try
            {
                Login("201", "7654");
            }
            finally
            {
                Wait<PBX.ChangeLoginPassword>(f => IF.ChangeLoginPassword_Result(f.Invoke), () => IF.ChangeLoginPassword("201", "7654", "4567"));
            }
        }

        [Fact]
        public void ChangeLoginPasswordRefusalsReachTheCallerAsTheirFailureType()
        {
            Login();
            // A wrong old password gives RequestFail with UniversalFailure.
            PBX.ChangeLoginPassword wrong = Wait<PBX.ChangeLoginPassword>(f => IF.ChangeLoginPassword_Result(f.Invoke), () => IF.ChangeLoginPassword("201", "0000", "7654"));
            Assert.Equal(Fail, wrong.reqResult);
            Assert.Equal(PBX.ChangeLoginPasswordFailureType.UniversalFailure, wrong.loginFailureType);
            // An empty new password gives the separate PasswordNotMatchCondition failure type.
            Assert.Equal(PBX.ChangeLoginPasswordFailureType.PasswordNotMatchCondition,
                Wait<PBX.ChangeLoginPassword>(f => IF.ChangeLoginPassword_Result(f.Invoke), () => IF.ChangeLoginPassword("201", "4567", "")).loginFailureType);
        }

        [Fact]
        public void GetSystemDataInfoCOSAndDeviceLocationOfAnExtension()
        {
            Login();
            PBX.GetSystemDataInfoCOSResult cos = Wait<PBX.GetSystemDataInfoCOSResult>(f => IF.GetSystemDataInfoCOS_Result(f.Invoke), () => IF.GetSystemDataInfoCOS("102"));
            Assert.Equal(2, cos.iCOSLevel);
            Assert.Equal(2, Wait<PBX.GetDeviceLocation>(f => IF.GetDeviceLocation_Result(f.Invoke), () => IF.GetDeviceLocation("201")).locationID);
        }

        [Fact]
        public void GetSystemDataInfoSxdpMasterOfOneAndOfAllExtensions()
        {
            Login();
            PBX.GetSystemDataInfoSxdpMaster one = Wait<PBX.GetSystemDataInfoSxdpMaster>(f => IF.GetSystemDataInfoSxdpMaster_Result(f.Invoke), () => IF.GetSystemDataInfoSxdpMaster("102"));
            Assert.Equal("101", one.SxdpMasterExtNumber);
            Assert.Equal("102", one.ExtNumber);
            // The request is named GetAllSxdpMasterExtension but its answer arrives on
            // GetAllSxdpMaster_Result; joining "extension:master" pairs shows there is exactly one
            // pair, 102 with master 101.
            LM.GetAllSxdpMaster all = Wait<LM.GetAllSxdpMaster>(f => IF.GetAllSxdpMaster_Result(f.Invoke), () => IF.GetAllSxdpMasterExtension(Own));
            Assert.Equal("102:101", string.Join(",", all.listSxdpMaster.Select(s => s.extensionNumber + ":" + s.sxdpMasterExtension)));
        }

        [Fact]
        public void GetAllSxdpMasterExtensionAsksTheServerItNames()
        {
            Login();
            // An ascId the engine does not know, here 9, is refused synchronously.
            Assert.False(IF.GetAllSxdpMasterExtension(9));
        }

        [Fact]
        public void GetSystemDataInfoCOSSettingCentralizedVMAndPbxNumber()
        {
            Login();
            LM.GetCOSSettingListResult cos = Wait<LM.GetCOSSettingListResult>(f => IF.GetCOSSettingList_Result(f.Invoke), () => IF.GetSystemDataInfoCOSSetting(Own));
            // Two COS settings are expected, in order, with only the first having manager enabled.
            Assert.Equal(new[] { true, false }, cos.cosSettingList.Select(c => c.managerEnabled));
            LM.GetCentralizedVMListResult vm = Wait<LM.GetCentralizedVMListResult>(f => IF.GetCentralizedVMList_Result(f.Invoke), () => IF.GetSystemDataInfoCentralizedVM(Own));
            Assert.Equal("Central voice mail", vm.centralizedVMList.Single().vmName);
            Assert.Equal("0312345678", Wait<LM.GetPbxNumberResult>(f => IF.GetPbxNumber_Result(f.Invoke), () => IF.GetSystemDataInfoPbxNumber(Own)).pbxNumber);
        }

        [Fact]
        public void GetCOSManagerSettingAnswersAtOnceAndLeavesNoRequestID()
        {
            // A global count of pending request ids taken before the call, to show that the call
            // leaves none behind.
            int pending = Controller.CRequestIdController.HtReqIdCollection.Count;
            // Returns its result directly instead of through a result delegate.
            Assert.Equal(M.PCMCIF_COSMANAGER_RESULT.MANAGER_ENABLE, IF.GetCOSManagerSetting("127.0.0.1", 35300, "1234", 1, M.PBXType.NS1000));
            Assert.Equal(pending, Controller.CRequestIdController.HtReqIdCollection.Count);
        }
        #endregion

        #region Conference groups
        [Fact]
        public void ConfGroupMonitorStartsAndStops()
        {
            Login();
            // Conference group monitor answers use the general PBXEventArgs type rather than a
            // type per request.
            Assert.Equal(Link, Wait<PBXEventArgs>(f => IF.StartConfGroupMonitor_Result(f.Invoke), () => IF.StartConfGroupMonitor("701")).reqResult);
            Assert.Equal(Link, Wait<PBXEventArgs>(f => IF.StopConfGroupMonitor_Result(f.Invoke), () => IF.StopConfGroupMonitor("701")).reqResult);
        }

        [Fact]
        public void GetConfGroupCallModeListAndMembers()
        {
            Login();
            Assert.Equal(PBX.GroupCallMode.Conference, Wait<PBX.GetConfGroupCallModeResult>(f => IF.GetConfGroupCallMode_Result(f.Invoke), () => IF.GetConfGroupCallMode()).Mode);
            LM.GetConfGroupListResult groups = Wait<LM.GetConfGroupListResult>(f => IF.GetConfGroupList_Result(f.Invoke), () => IF.GetConfGroupList(0));
            Assert.Equal("Morning meeting,Announcements", string.Join(",", groups.ConfGroupList.Select(g => g.GroupName)));
            // The second group in the list is expected to be the broadcast one.
            Assert.Equal(M.GroupCallMode.Broadcast, groups.ConfGroupList[1].GroupMode);
            LM.GetConfGroupMemberListResult members = Wait<LM.GetConfGroupMemberListResult>(f => IF.GetConfGroupMemberList_Result(f.Invoke), () => IF.GetConfGroupMemberList(2));
            Assert.Equal("103,201", string.Join(",", members.ConfGroupMemberList.Select(m => m.DialingNumber)));
        }

        [Fact]
        public void SetConfGroupFunctionListLocksTheListForItsDevice()
        {
            Login();
            List<M.ConfGroupFunction> keys = new List<M.ConfGroupFunction> { new M.ConfGroupFunction { GroupNo = 1, GroupName = "Morning meeting" } };
            // The first set, for device 101, is accepted with LinkResult and holds the list for
            // that device.
            Assert.Equal(Link, Wait<PBXEventArgs>(f => IF.SetConfGroupFunctionList_Result(f.Invoke), () => IF.SetConfGroupFunctionList("101", keys)).reqResult);
            // While 101 holds it, a set for another device fails.
            Assert.Equal(Fail, Wait<PBXEventArgs>(f => IF.SetConfGroupFunctionList_Result(f.Invoke), () => IF.SetConfGroupFunctionList("102", keys)).reqResult);
            // Cancelling releases the hold, so the same request for 102 now succeeds.
            IF.CancelSetConfGroupFunctionList();
            Assert.Equal(Link, Wait<PBXEventArgs>(f => IF.SetConfGroupFunctionList_Result(f.Invoke), () => IF.SetConfGroupFunctionList("102", keys)).reqResult);
            // Released again so later tests find the list free.
            IF.CancelSetConfGroupFunctionList();
        }
        #endregion

        #region PBX events
        [Fact]
        public void DeviceLineStatusReportsTheChangedLinesOfRegisteredExtensions()
        {
            // An ascId of its own, so the registration below does not mix with extensions
            // registered for other servers.
            const int asc = 3;
            int device = EV.SegmentInformation.deviceID_wired1 + 1;
            // Maps this device number to extension 101 under asc 3; line status events for
            // unregistered devices are not expected to yield entries.
            IF.RegisterDeviceExtension(new List<LM.ExtensionGroupMember> { new LM.ExtensionGroupMember { deviceNo = device, deviceNumber = "101" } }, asc);
            // A function so each call raises a new event whose first lineInfo byte is b and whose
            // second byte is zero.
            Func<byte, EV.DeviceLineStatusEvent> line = b => Raised<EV.DeviceLineStatusEvent>(f => IF.DeviceLineStatusEvent_Event(f.Invoke), EventType.DeviceLineStatusEvent,
                new KXCstaAPI.DeviceLineStatusEvent { lineStatusSegment = M.SegmentType.Wired1, lineInfo = new byte[] { b, 0 }, asscID = asc });
            // Single shows that only one line is reported; the test expects status byte 0x04 to be
            // reported as Ring for 101.
            EV.LineStatusEventMember ringing = line(0x04).listLineStatusEvent.Single();
            Assert.Equal("101", ringing.extNumber);
            Assert.Equal(M.LineStatus.Ring, ringing.lineStatusInfo);
            // The test expects status byte 0x08 to be reported as Busy.
            Assert.Equal(M.LineStatus.Busy, line(0x08).listLineStatusEvent.Single().lineStatusInfo);
        }

        [Fact]
        public void LocalAlarmAndRingStatusReachTheClient()
        {
            Assert.Equal("Fan stopped", Raised<EV.LocalAlarmEvent>(f => IF.LocalAlarmEvent_Event(f.Invoke), EventType.LocalAlarmEvent, new KXCstaAPI.LocalAlarmEvent { message = "Fan stopped" }).message);
            EV.RingStatusEvent ring = Raised<EV.RingStatusEvent>(f => IF.RingStatusEvent_Event(f.Invoke), EventType.RingStatusEvent, new KXCstaAPI.RingStatusEvent { CallID = "7", devCallNo = "101", ringMode = 1 });
            // The test expects ringMode 1 to arrive as NotRinging.
            Assert.Equal(M.RingMode.NotRinging, ring.ringMode);
            Assert.Equal("101", ring.devCallNo);
        }

        [Fact]
        public void InAcquisitionStateLocalAlarmsAreHeldBack()
        {
            int alarms = 0;
            // Counted with Interlocked because the handler runs on the engine's delivery thread,
            // not the test thread.
            IF.LocalAlarmEvent_Event(e => Interlocked.Increment(ref alarms));
            // While this flag is set, local alarm events are expected not to reach the client
            // delegate.
            IF.IsAcquisitionState = true;
            try
            {
                KXCstaAPILibrary.Simulate(EventType.LocalAlarmEvent, new KXCstaAPI.LocalAlarmEvent { message = "held back" });
                // Waits until the alarm has been delivered or dropped before the flag is cleared;
                // clearing it first could let the alarm through.
                Drain();
            }
            finally
            {
                // Cleared in finally so a failure here cannot leave later tests with alarms
                // suppressed.
                IF.IsAcquisitionState = false;
            }
            Assert.Equal(0, alarms);
        }

        [Fact]
        public void ServiceEventsReachTheClient()
        {
            // Each injected service event type reaches its own client delegate with its fields
            // copied across.
            Assert.Equal("101", Raised<EV.BackInServiceEvent>(f => IF.BackInServiceEvent_Event(f.Invoke), EventType.CABackInServiceEvent, new KXCstaAPI.BackInServiceEvent { deviceNumber = 1, dialingNumber = "101" }).dialingNumber);
            Assert.Equal(2, Raised<EV.OutOfServiceEvent>(f => IF.OutOfServiceEvent_Event(f.Invoke), EventType.COutOfServiceEvent, new KXCstaAPI.OutOfServiceEvent { deviceNumber = 2, dialingNumber = "102" }).deviceNumber);
            Assert.Equal(5, Raised<EV.DeviceServiceStatusEvent>(f => IF.DeviceServiceStatusEvent_Event(f.Invoke), EventType.DeviceServiceStatusEvent, new KXCstaAPI.DeviceServiceStatusEvent { cabinet = 5, dialingNumber = "103" }).cabinet);
            Assert.Equal("9", Raised<EV.ServiceCompletionFailureEvent>(f => IF.ServiceCompletionFailureEvent_Event(f.Invoke), EventType.ServiceCompletionFailureEvent,
                new KXCstaAPI.ServiceCompletionFailureEvent { connectionCallID = "9", connectionDiallingNumber = "102", deviceDiallingNumber = "101" }).connectionCallID);
        }

        [Fact]
        public void ServerAndLocationEventsReachTheClient()
        {
            // Connected and disconnected events share one data type but arrive on separate
            // delegates.
            Assert.Equal(2, Raised<EV.CAServerPBXConnectEvent>(f => IF.PBXConnectedEvent_Event(f.Invoke), EventType.CAPBXConnectedEvent, new CaServerPbxConnectEvent { ascId = 2 }).ascId);
            Assert.Equal(2, Raised<EV.CAServerPBXConnectEvent>(f => IF.PBXDisconnectedEvent_Event(f.Invoke), EventType.CAPBXDisconnectedEvent, new CaServerPbxConnectEvent { ascId = 2 }).ascId);
            Assert.Equal(Own, Raised<EV.CAServerRestartEvent>(f => IF.CAServerRestartEvent_Event(f.Invoke), EventType.CAServerRestartEvent, new KXCstaAPI.CAServerRestartEvent { ascId = Own }).ascId);
            // Location id and status pass through unchanged.
            EV.LocationStatusEvent location = Raised<EV.LocationStatusEvent>(f => IF.LocationStatusEvent_Event(f.Invoke), EventType.LocationStatusEvent, new KXCstaAPI.LocationStatusEvent { locationID = 2, status = 1 });
            Assert.Equal(2, location.locationID);
            Assert.Equal(1, location.status);
        }

        [Fact]
        public void AnAPIErrorFailsTheRequestBackToItsCaller()
        {
            // Generating an id registers a pending GetSystemID request, so an API error for that
            // id can be routed back to GetSystemID's delegate.
            int reqId = IF.GenerateReqID(M.APIFunctonList.GetSystemID, Own);
            // Filtering on reqId skips GetSystemID answers from other tests that are still
            // arriving.
            PBX.GetSystemID failed = Next<PBX.GetSystemID>(f => IF.GetSystemID_Result(f.Invoke), r => r.reqId == reqId,
                () => KXCstaAPILibrary.Simulate(EventType.APIErrorInfoEvent, new APIErrorInfoEvent { requestID = reqId }));
            Assert.Equal(Fail, failed.reqResult);
        }

        [Fact]
        public void ACALogoutThatTimesOutReachesTheCallerAsATimeOut()
        {
            int reqId = IF.GenerateReqID(M.APIFunctonList.CALogout, Own);
            // A TIMEOUT error type is reported as RequestTimeOut instead of RequestFail.
            PBX.CALogout logout = Next<PBX.CALogout>(f => IF.CALogout_Result(f.Invoke), r => r.reqId == reqId,
                () => KXCstaAPILibrary.Simulate(EventType.APIErrorInfoEvent, new APIErrorInfoEvent { requestID = reqId, errorType = APIErrorInfoType.TIMEOUT }));
            Assert.Equal(M.RequestCommonResult.RequestTimeOut, logout.reqResult);
        }

        [Fact]
        public void AnErrorForARequestWithoutAnAnswerOfItsOwnReachesAPIErrorEvent()
        {
            int reqId = IF.GenerateReqID(M.APIFunctonList.GetCOSManagerSetting, Own);
            // GetCOSManagerSetting answers synchronously and has no result delegate, so an error
            // for its request id goes to the general APIErrorEvent carrying that id.
            Assert.Equal(reqId, Raised<EV.APIError>(f => IF.APIErrorEvent_Event(f.Invoke), EventType.APIErrorInfoEvent, new APIErrorInfoEvent { requestID = reqId }).reqID);
        }

        [Fact]
        public void LANDisconnectedFailsEveryPendingRequestBackToItsCaller()
        {
            // Two pending requests of different kinds, each of which should be failed back to its
            // own delegate.
            int stateReq = IF.GenerateReqID(M.APIFunctonList.GetCALoginState, Own), idReq = IF.GenerateReqID(M.APIFunctonList.GetSystemID, Own);
            PBX.GetCALoginState stateFailed = null;
            PBX.GetSystemID idFailed = null;
            EV.LANDisconnectedEvent lan = null;
            // Plain handlers rather than Next, since two answers and an event are all expected
            // from one injected event.
            IF.GetCALoginState_Result(r => { if (r.reqId == stateReq) stateFailed = r; });
            IF.GetSystemID_Result(r => { if (r.reqId == idReq) idFailed = r; });
            IF.LANDisconnectedEvent_Result(e => lan = e);
            KXCstaAPILibrary.Simulate(EventType.LanDisconnectedEvent, new LANDisconnectedEvent { abortType = 1, ascId = Own });
            // The handlers run on the delivery thread, so the results are only read after Drain
            // shows that everything posted before has been handled.
            Drain();
            // The test expects abortType 1 to arrive as P_ABRT.
            Assert.Equal(M.AbortType.P_ABRT, lan.abortType);
            Assert.Equal(Fail, stateFailed.reqResult);
            Assert.Equal(Fail, idFailed.reqResult);
        }
        #endregion
    }
}
