/*
 * Runs client-interface jobs end to end against a PBX that answers from fixed configuration. Each
 * test registers a result or event delegate, sends the request, and blocks until the answer
 * arrives on another thread, using Wait for one answer or Collect for events. Lists are flattened
 * into one comma-separated string of chosen fields, so order and content are checked in a single
 * comparison. Tests that write PBX data, such as speed dial serials 60 and 61, clear it again in
 * finally blocks, so later tests see the same entries whatever their order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ClientEngine.DataStructure;
using Xunit;
using static ClientEngine.Tests.CEngineFixture;
using IF = ClientEngine.Controller.CClientEngineClientIF;
using L = ClientEngine.DataStructure.CDataStructGetListMember;
using ICD = ClientEngine.DataStructure.CDataStrucICDGroup;
using Ev = ClientEngine.DataStructure.CDataStrucPBXEvent;
using Result = ClientEngine.DataStructure.CDataStrucMain.RequestCommonResult;

namespace ClientEngine.Tests
{
    //! Group lists, speed dial, forward/DND, absent message and ICD jobs through CClientEngineClientIF against the
    //! stand-in PBX (KXCstaPBX.xml); every test logs 101 in first and needs no other test before it
    public class CListMemberTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test body starts with 101 freshly
        /// logged in.
        /// </summary>
        public CListMemberTests()
        {
            Login();
        }

        /// <summary>
        /// Static so that a test that logs out can log back in halfway through.
        /// </summary>
        static void Login()
        {
            // f.Invoke turns the fixture's Action<T> into whatever delegate type CALogin_Result
            // expects. The result handler is registered before CALogin is sent, so an early answer
            // is not lost.
            var login = Wait<CDataStrucPBXControl.CALogin>(f => IF.CALogin_Result(f.Invoke),
                () => IF.CALogin("101", "1234", CDataStrucMain.AppTitle.CA_Basic, "127.0.0.1", 33333));
            // A failed login fails the test in its constructor, before its body runs.
            Assert.Equal(CDataStrucMain.CALoginError.OK, login.enumLoginResult);
        }

        /// <summary>
        /// Builds the string that expectations compare against, e.g. feature rows (1,*710,True) and
        /// (2,*711,False) give "1:*710:True,2:*711:False". An empty list gives "", and a different
        /// order fails the comparison.
        /// </summary>
        static string Join<T>(IEnumerable<T> items, Func<T, object> field) => string.Join(",", items.Select(field));

        #region Lists and members: one row per job
        /// <summary>
        /// Each row holds a job name, a deferred job and its expected joined string. The lambdas
        /// only run inside the test, after the constructor's login, not when xUnit enumerates the
        /// data.
        /// </summary>
        public static TheoryData<string, Func<string>, string> Lists => new TheoryData<string, Func<string>, string>
        {
            { "features", () => Join(Wait<L.GetFeatureList>(f => IF.GetFeatureList_Result(f.Invoke), IF.GetFeatureList).listFeatureList,
                x => x.featureNo + ":" + x.featureDigits + ":" + x.flg), "1:*710:True,2:*711:False" },
            { "trunk groups", () => Join(Wait<L.GetTrunkGroupList>(f => IF.GetTrunkGroupList_Result(f.Invoke), IF.GetTrunkGroupList).listTrunkGroupList,
                x => x.trunkGroupNo + ":" + x.trunkGroupName + ":" + x.tenantNo), "1:Local lines:1,2:Branch lines:2" },
            { "trunk members", () => Join(Wait<L.GetTrunkGroupMember>(f => IF.GetTrunkGroupMember_Result(f.Invoke), () => IF.GetTrunkGroupMember(1)).listTrunkGroupMember,
                x => x.coNo + ":" + x.deviceNumber + ":" + x.memberName), "1:501:CO 1,2:502:CO 2" },
            { "extension groups", () => Join(Wait<L.GetExtensionGroupList>(f => IF.GetExtensionGroupList_Result(f.Invoke), IF.GetExtensionGropList).listExtensionGroupList,
                x => x.extGroupNo + ":" + x.extGroupName), "1:Front office,2:Back office,3:Branch" },
            { "extension members", () => Join(Wait<L.GetExtensionGroupMember>(f => IF.GetExtensionGroupMember_Result(f.Invoke), () => IF.GetExtensionGroupMember(1)).listExtensionGroupMemberList,
                x => x.deviceNumber + ":" + x.memberName), "101:Reception,102:Sales" },
            { "incoming groups", () => Join(Wait<L.GetIncomingGroupList>(f => IF.GetIncomingGroupList_Result(f.Invoke), IF.GetIncomingGroupList).listIncomingGroupList,
                x => x.extNumber + ":" + x.incomingGroupName + ":" + x.acdMode), "601:Operators:R,602:Hotline:U" },
            { "incoming members", () => Join(Wait<L.GetIncomingGroupMember>(f => IF.GetIncomingGroupMember_Result(f.Invoke), () => IF.GetIncomingGroupMember(602)).listIncomingGroupMember,
                x => x.extNumber), "102,103" },
            { "VM groups", () => Join(Wait<L.GetVMGroupList>(f => IF.GetVMGroupList_Result(f.Invoke), IF.GetVMGroupList).listVMGroupList,
                x => x.dialingNumber + ":" + x.memberName), "500:Voice mail" },
            { "VM members", () => Join(Wait<L.GetVMGroupMember>(f => IF.GetVMGroupMember_Result(f.Invoke), () => IF.GetVMGroupMember("500")).listVMGroupMember,
                x => x.dialingNumber), "5001,5002" },
            { "broadcast groups", () => Join(Wait<L.GetBroadcastGroupList>(f => IF.GetBroadcastGroupList_Result(f.Invoke), IF.GetBroadcastGroupList).listBroadcastGroupList,
                x => x.broadcastGroupNo + ":" + x.broadcastGroupName), "1:All staff,2:Sales team" },
            { "broadcast members", () => Join(Wait<L.GetBroadcastGroupMember>(f => IF.GetBroadcastGroupMember_Result(f.Invoke), () => IF.GetBroadcastGroupMember(1)).listBroadcastGroupMember,
                x => x.dialingNumber), "101,102,103" },
            { "UM groups", () => Join(Wait<L.GetUMGroupList>(f => IF.GetUMGroupList_Result(f.Invoke), IF.GetUMGroupList).listUMGroupList,
                x => x.dialingNumber + ":" + x.memberName), "510:Unified messaging" },
            { "UM members", () => Join(Wait<L.GetUMGroupMember>(f => IF.GetUMGroupMember_Result(f.Invoke), () => IF.GetUMGroupMember("510")).listUMGroupMember,
                x => x.dialingNumber), "5101,5102" },
            { "doorphones", () => Join(Wait<L.GetDoorphoneList>(f => IF.GetDoorphoneList_Result(f.Invoke), IF.GetDoorPhoneList).listDoorphoneList,
                x => x.doorPhoneNo + ":" + x.deviceNumber + ":" + x.memberName), "1:901:Main entrance,2:902:Delivery gate" },
            { "external sensors", () => Join(Wait<L.GetExternalSensorList>(f => IF.GetExternalSensorList_Result(f.Invoke), IF.GetExternalSensorList).listExternalSensorList,
                x => x.sensorNo + ":" + x.deviceNumber + ":" + x.memberName), "1:911:Server room door,2:912:Fire alarm" },
            { "SVM", () => Join(Wait<L.GetSVMList>(f => IF.GetSVMList_Result(f.Invoke), IF.GetSVMList).listSVMList,
                x => x.dialingNumber), "521,522" },
            { "paging groups", () => Join(Wait<L.GetPagingGroup>(f => IF.GetPagingGroup_Result(f.Invoke), IF.GetPagingGroup).listPagingGroup,
                x => x.deviceNumber + ":" + x.status), "801:True,802:False" },
            { "external pager", () => Join(Wait<L.GetExternalPager>(f => IF.GetExternalPager_Result(f.Invoke), IF.GetExternalPager).listPagingGroup,
                x => x.extensionNo + ":" + x.status), "811:True" },
            { "park devices", () => Join(Wait<L.GetParkDevice>(f => IF.GetParkDevice_Result(f.Invoke), IF.GetParkDevice).listParkDevice,
                x => x.areaNumber + ":" + x.parkDevID), "1:951,2:952" },
            { "extension device data", () =>
                {
                    // This job answers with one record rather than a list, so its fields are read
                    // directly and only the associated incoming groups are joined.
                    var data = Wait<L.GetExtDevData>(f => IF.GetExtDevData_Result(f.Invoke), () => IF.GetExtDevData("102"));
                    return data.extensionNumber + ":" + data.ExtensionGroup + ":" + data.PhoneProperty.portType + ":" + Join(data.listAssocIncomGroup, x => x.assocIncomGroup);
                }, "102:1:NewDPT:1,2" },
            { "network interface devices", () => Join(Wait<L.GetNetworkInterfaceDeviceList>(f => IF.GetNetworkInterfaceDeviceList_Result(f.Invoke), IF.GetNetworkInterfaceDeviceList).listNetworkInterfaceDevice,
                x => x.deviceNumber + ":" + x.locationID + ":" + x.status), "961:2:True" },
        };

        /// <summary>
        /// Each row runs as its own test case, so every row gets its own login.
        /// </summary>
        [Theory]
        [MemberData(nameof(Lists))]
        public void ListJobReturnsTheConfiguredEntries(string job, Func<string> run, string expected)
        {
            // The job name is put in front of both sides, so a failure message shows which row
            // broke.
            Assert.Equal(job + ": " + expected, job + ": " + run());
        }

        /// <summary>
        /// No result delegate is registered because a false return means the request was never
        /// sent.
        /// </summary>
        [Fact]
        public void AListTheLibraryCannotGiveIsRefusedAtOnce()
        {
            // A group number the library has no entry for makes the request return false at once
            // instead of answering later.
            Assert.False(IF.GetVMGroupMember("999"));
        }
        #endregion

        #region Per extension
        [Fact]
        public void SetFwdDndThenGetAndGetAll()
        {
            // SetFwdDnd returns a number; Wait treats any value above zero as an accepted request.
            // The internal forward is turned on and the external one off, so both states are
            // checked.
            var set = Wait<CDataStrucPBXControl.SetFwdDnd>(f => IF.SetFwdDnd_Result(f.Invoke), () => IF.SetFwdDnd("103",
                CDataStrucMain.IntFwdDNDType.BusyInt, "102", true, CDataStrucMain.ExtFwdDNDType.NoAnsExt, "0311112222", false) > 0);
            // LinkResult is the code this set reports on success, and the later set tests expect
            // the same code.
            Assert.Equal(Result.LinkResult, set.reqResult);

            var get = Wait<L.GetFwdDnd>(f => IF.GetFwdDnd_Result(f.Invoke), () => IF.GetFwdDnd("103"));
            // The read-back string lists the set's arguments in the same order, so a field that
            // was dropped or swapped shows up in the one comparison.
            Assert.Equal("103:BusyInt:102:True:NoAnsExt:0311112222:False", get.extensionNumber + ":" + get.intType + ":" + get.intFwdDiallingNo + ":" +
                get.intFwdStatus + ":" + get.extType + ":" + get.extFwdDiallingNo + ":" + get.extFwdStatus);

            // Single fails if 103 is missing or listed twice in the all-extension answer.
            var all = Wait<L.GetAllFwdDnd>(f => IF.GetAllFwdDnd_Result(f.Invoke), () => IF.GetAllFwdDnd(CDataStrucServerInfor.serverType.ownServer));
            Assert.Equal("102", all.listFwdDnd.Single(x => x.extensionNumber == "103").intFwdDiallingNo);
        }

        [Fact]
        public void SetAbsentMessageThenGetAndGetAll()
        {
            var set = Wait<CDataStrucPBXControl.SetAbsentMessage>(f => IF.SetAbsentMessage_Result(f.Invoke),
                () => IF.SetAbsentMessage("103", CDataStrucMain.CharacterType.Single, "Back at 3", 2) > 0);
            Assert.Equal(Result.LinkResult, set.reqResult);
            // The set's result already echoes the extension and the message, before any get.
            Assert.Equal("103:Back at 3", set.ExtensionNumber + ":" + set.AbsentMessage);

            var get = Wait<L.GetAbsentMessage>(f => IF.GetAbsentMessage_Result(f.Invoke), () => IF.GetAbsentMessage("103"));
            // The get returns the presence number along with the text.
            Assert.Equal("103:Back at 3:2", get.extensionNumber + ":" + get.absentMessage + ":" + get.umPresenceNo);

            // The all-extensions answer must hold exactly one entry for 103, carrying the new
            // text.
            var all = Wait<L.GetAllAbsentMessage>(f => IF.GetAllAbsentMessage_Result(f.Invoke), () => IF.GetAllAbsentMessage(CDataStrucServerInfor.serverType.ownServer));
            Assert.Equal("Back at 3", all.listAbsentMessage.Single(x => x.extensionNumber == "103").absentMessage);
        }

        [Fact]
        public void GetMessageWaitingListsTheWaitingMessages()
        {
            // Extension 201 is queried rather than the logged-in 101.
            var waiting = Wait<L.GetMessageWaiting>(f => IF.GetMessageWaiting_Result(f.Invoke), () => IF.GetMessageWaiting("201"));
            // Exactly one waiting message is expected, from 103.
            Assert.Equal("201:103", waiting.ownExtNumber + ":" + Join(waiting.listMessageWaiting, x => x.diallingNumber));
        }
        #endregion

        #region System speed dial
        /// <summary>
        /// All-tenant runs answer once with the whole list, after going through every tenant. They
        /// get 20000 ms instead of the default 5000.
        /// </summary>
        static List<L.SystemSpeedDial> AllTenants(Func<bool> request) => Wait<List<L.SystemSpeedDial>>(f => IF.GetAllTenantSystemSpeedDial_Result(f.Invoke), request, 20000);

        [Fact]
        public void SetSystemSpeedDialRaisesTheRevisionAndAllPagesComeBack()
        {
            // The revision is read before the change so the increase can be measured.
            string revision = Wait<CDataStrucPBXControl.GetAllTenantSpeedDialRevisionResult>(f => IF.GetAllTenantSystemSpeedDialRevision_Result(f.Invoke),
                () => IF.GetSystemSpeedDialRevision(CDataStrucServerInfor.serverType.ownServer)).revision;
            var changed = Collect<Ev.SystemDataChangedEvent>(f => IF.SystemDataChangedEvent_Event(f.Invoke), 1, () =>
            {
                // serial 60 is on the second page of 50 (PBX mode)
                var set = Wait<CDataStrucPBXControl.SetSystemSpeedDial>(f => IF.SetSystemSpeedDial_Result(f.Invoke),
                    () => IF.SetSystemSpeedDial("101", 60, "0399998888", CDataStrucMain.CharacterType.Single, "Night desk"));
                Assert.Equal(Result.LinkResult, set.reqResult);
            });
            // The finally block clears serial 60 even when an assertion fails, so other tests
            // still see only serials 0 and 1 for tenant 1.
            try
            {
                // The change event must name speed dial as the changed data.
                Assert.Equal(CDataStrucMain.SystemDataType.SpeedDial, changed.Single().systemData);
                string newRevision = Wait<CDataStrucPBXControl.GetAllTenantSpeedDialRevisionResult>(f => IF.GetAllTenantSystemSpeedDialRevision_Result(f.Invoke),
                    () => IF.GetSystemSpeedDialRevision(CDataStrucServerInfor.serverType.ownServer)).revision;
                // Revisions arrive as strings, so they are parsed before comparing; a single set
                // must raise the revision by exactly one, e.g. 7 to 8.
                Assert.Equal(int.Parse(revision) + 1, int.Parse(newRevision));

                // The call without arguments reads the own tenant page by page. Serial 60 showing
                // beside 0 and 1 proves that the second page was fetched and merged.
                var own = Wait<L.GetSystemSpeedDial>(f => IF.GetSystemSpeedDial_Result(f.Invoke), IF.GetSystemSpeedDial, 20000);
                Assert.Equal("0,1,60", Join(own.listSystemSpeedDial, x => x.serialNumber));
                // The all-tenant list must show the same entry under tenant 1 with its name.
                Assert.Contains(AllTenants(IF.GetAllTenantSystemSpeedDial), x => x.tenantNo == 1 && x.serialNumber == 60 && x.speedDialName == "Night desk");
            }
            finally
            {
                // Empty digits and name clear the entry. The test waits for the answer, so the
                // next test starts after the clear.
                Wait<CDataStrucPBXControl.SetSystemSpeedDial>(f => IF.SetSystemSpeedDial_Result(f.Invoke),
                    () => IF.SetSystemSpeedDial("101", 60, "", CDataStrucMain.CharacterType.Single, ""));
            }
        }

        [Fact]
        public void SetSystemSpeedDialTellsTheClientOfTheChange()
        {
            // The speed-dial change event carries no data, so a plain reset event is enough.
            ManualResetEventSlim changed = new ManualResetEventSlim(false);
            // changed.Set is passed as a parameterless method group.
            IF.SpeedDialChangeEvent_Event(changed.Set);
            try
            {
                Wait<CDataStrucPBXControl.SetSystemSpeedDial>(f => IF.SetSystemSpeedDial_Result(f.Invoke),
                    () => IF.SetSystemSpeedDial("101", 61, "0311112222", CDataStrucMain.CharacterType.Single, "Reception"));
                // Waiting for the set's result alone is not enough; the change event must also
                // arrive within 5000 ms.
                Assert.True(changed.Wait(5000), "no speed-dial change event");
            }
            finally
            {
                // The handler is removed first, so the clearing set below does not signal it and
                // later tests do not inherit it.
                IF.SpeedDialChangeEvent_Event(null);
                // Clears serial 61 the same way serial 60 is cleared.
                Wait<CDataStrucPBXControl.SetSystemSpeedDial>(f => IF.SetSystemSpeedDial_Result(f.Invoke),
                    () => IF.SetSystemSpeedDial("101", 61, "", CDataStrucMain.CharacterType.Single, ""));
            }
        }

        [Fact]
        public void GetSystemSpeedDialOfATenantAlsoAfterAnOwnTenantRunThatCouldNotBeSent()
        {
            // without a session the first page of the run is not sent: the run ends with what it has
            Wait<CDataStrucPBXControl.CALogout>(f => IF.CALogout_Result(f.Invoke), () => IF.CALogout(false));
            // After logout the run still answers, with an empty list, instead of not answering at
            // all.
            Assert.Empty(Wait<L.GetSystemSpeedDial>(f => IF.GetSystemSpeedDial_Result(f.Invoke), IF.GetSystemSpeedDial).listSystemSpeedDial);

            // Logs back in so the next request has a session.
            Login();
            // A run of tenant 2 right after the failed run must answer normally, so nothing was
            // left over from it.
            var dials = Wait<L.GetSystemSpeedDial>(f => IF.GetSystemSpeedDial_Result(f.Invoke), () => IF.GetSystemSpeedDial(0, 50, 2));
            // The answer must name tenant 2 and hold its one entry at serial 0.
            Assert.Equal("2:0:0655556666:Branch office", dials.tenantNo + ":" + Join(dials.listSystemSpeedDial, x => x.serialNumber + ":" + x.registeredDigits + ":" + x.speedDialName));
        }

        [Fact]
        public void GetSystemSpeedDialOfARangeAnswersWithTheOwnTenantsEntries()
        {
            // Only serial 1 of tenant 1 comes back for this range, not serial 0.
            var dials = Wait<L.GetSystemSpeedDial>(f => IF.GetSystemSpeedDial_Result(f.Invoke), () => IF.GetSystemSpeedDial(1, 10));
            Assert.Equal("1:0333334444:Service centre", Join(dials.listSystemSpeedDial, x => x.serialNumber + ":" + x.registeredDigits + ":" + x.speedDialName));
        }

        [Fact]
        public void AllTenantsRunsFromTenant1To32()
        {
            // Runs over every tenant with no filter.
            var dials = AllTenants(IF.GetAllTenantSystemSpeedDial);
            // Five entries: tenant 1 has serials 0 and 1, and tenants 2, 9 and 32 have one each.
            Assert.Equal("1,1,2,9,32", Join(dials, x => x.tenantNo));
        }

        [Fact]
        public void RequestedTenantsComeOnceBesideTenants9To32()
        {
            // Tenant 9 is both requested and part of 9 to 32.
            var dials = AllTenants(() => IF.GetAllTenantSystemSpeedDial("2,9"));
            // Tenant 9 still appears once, so the requested list and the fixed range are merged
            // without duplicates.
            Assert.Equal("2,9,32", Join(dials, x => x.tenantNo));
        }

        [Fact]
        public void ARefusedTenantEndsTheRunAndTheNextRunStartsAfresh()
        {
            // Tenant "0" is refused, so the run ends at once with an empty list.
            Assert.Empty(AllTenants(() => IF.GetAllTenantSystemSpeedDial("0")));
            Assert.Equal(5, AllTenants(IF.GetAllTenantSystemSpeedDial).Count);
        }
        #endregion

        #region ICD groups
        [Fact]
        public void GetAgentLoginStatus()
        {
            // Reads 102's login state in each ICD group it belongs to.
            var status = Wait<ICD.GetAgentLoginStatus>(f => IF.GetAgentLoginStatus_Result(f.Invoke), () => IF.GetAgentLoginStatus("102"));
            // 102 is logged out of 601 and logged into 602.
            Assert.Equal("601:False,602:True", Join(status.listAgentLoginStatus, x => x.icdGroupDialNumber + ":" + x.loggedInState));
        }

        [Fact]
        public void ICDGroupLogoutAndLoginChangeTheStateAndRaiseTheAgentEvents()
        {
            // Registers the members of extension group 1 (101 and 102) so that agent events for
            // those extensions reach the client.
            IF.RegisterDeviceExtension(Wait<L.GetExtensionGroupMember>(f => IF.GetExtensionGroupMember_Result(f.Invoke), () => IF.GetExtensionGroupMember(1)).listExtensionGroupMemberList,
                CDataStrucServerInfor.serverType.ownServer);
            // Holds the latest agent event. It is safe to read after each change returns, since
            // the all-agent event comes last.
            Ev.AgentLoginStatusEvent agent = null;
            IF.AgentLoginStatusEvent_Result(e => agent = e);
            // the all-agent event comes after the result and the agent event
            Func<Func<CDataStrucMain.RequestCommonResult>, Ev.AllAgentLoginStatusEvent> change = request =>
                Collect<Ev.AllAgentLoginStatusEvent>(f => IF.AllAgentLoginStatusEvent_Result(f.Invoke), 1, () => Assert.Equal(Result.LinkResult, request())).Single();

            // The logout result must be LinkResult, and the all-agent event raised with it is
            // returned.
            var all = change(() => Wait<ICD.ICDGroupLogout>(f => IF.ICDGroupLogout_Result(f.Invoke), () => IF.ICDGroupLogout("101", "601")).reqResult);
            Assert.Equal("101:601:Logout", agent.extensionNo + ":" + agent.icdGroupDialNumber + ":" + agent.status);
            // Logging out of the group leaves 101 NotReady in the all-agent table.
            Assert.Equal(CDataStrucMain.AgentState.NotReady, all.htAgentState["101"]);
            var state = Wait<L.GetICDGroupLoginLogoutState>(f => IF.GetICDGroupLoginLogoutState_Result(f.Invoke), () => IF.GetICDGroupLoginLogoutState("601"));
            // 102 was already logged out of 601, so after 101's logout both members read False.
            Assert.Equal("101:False,102:False", Join(state.listICDGroupLoginLogoutState, x => x.extNumber + ":" + x.loginState));

            // Logging back in restores 101 in 601, so the next test starts from the same state.
            all = change(() => Wait<ICD.ICDGroupLogin>(f => IF.ICDGroupLogin_Result(f.Invoke), () => IF.ICDGroupLogin("101", "601")).reqResult);
            Assert.Equal(CDataStrucMain.AgentLoginStatus.Login, agent.status);
            // Logging in makes 101 Ready again.
            Assert.Equal(CDataStrucMain.AgentState.Ready, all.htAgentState["101"]);
        }

        [Fact]
        public void SetWrapUpAndCancelWrapUp()
        {
            // Setting wrap-up on 103 in 602 succeeds.
            Assert.Equal(Result.LinkResult, Wait<ICD.SetWrapUp>(f => IF.SetWrapUp_Result(f.Invoke), () => IF.SetWrapUp("103", "602")).reqResult);
            // The first cancel succeeds.
            Assert.Equal(Result.LinkResult, Wait<ICD.CancelWrapUp>(f => IF.CancelWrapUp_Result(f.Invoke), () => IF.CancelWrapUp("103", "602")).reqResult);
            // A second cancel with no wrap-up left to cancel is answered RequestFail rather than
            // refused at once.
            Assert.Equal(Result.RequestFail, Wait<ICD.CancelWrapUp>(f => IF.CancelWrapUp_Result(f.Invoke), () => IF.CancelWrapUp("103", "602")).reqResult);
        }

        [Fact]
        public void MonitorAndResetReportOfAnICDGroup()
        {
            // Starting the monitor must send one monitor event besides its result.
            var monitor = Collect<Ev.ICDGroupMonitorEvent>(f => IF.ICDGroupMonitorEvent_Result(f.Invoke), 1, () =>
                Assert.Equal(Result.LinkResult, Wait<ICD.StartMonitorICDGroup>(f => IF.StartMonitorICDGroup_Result(f.Invoke), () => IF.StartMonitorICDGroup("602")).reqResult));
            // The monitor event names 602 with no waiting calls.
            Assert.Equal("602:0", monitor.Single().icdGroupDialNumber + ":" + monitor.Single().waitingCalls);

            // The time is taken before the reset request, as the lower bound for the measure
            // start.
            DateTime reset = DateTime.Now;
            // The reset sends one report event whose counters start again from zero.
            var report = Collect<Ev.ICDGroupReportEvent>(f => IF.ICDGroupReportEvent_Result(f.Invoke), 1, () =>
                Assert.Equal(Result.LinkResult, Wait<ICD.ResetReportICDGroup>(f => IF.ResetReportICDGroup_Result(f.Invoke), () => IF.ResetReportICDGroup("602")).reqResult));
            Assert.Equal("602:0", report.Single().icdGroupDialNumber + ":" + report.Single().totalCall);
            CDataStrucMain.CATimeInfo start = report.Single().measureStartTime;
            // The CATimeInfo fields are rebuilt into a DateTime. The 1 ms slack on the lower bound
            // lets a start time equal to the time taken before the request pass.
            Assert.InRange(new DateTime(start.year, start.month, start.day, start.hour, start.minute, start.second, start.millisec), reset.AddMilliseconds(-1), DateTime.Now);

            // Stopping an active monitor succeeds.
            Assert.Equal(Result.LinkResult, Wait<ICD.StopMonitorICDGroup>(f => IF.StopMonitorICDGroup_Result(f.Invoke), () => IF.StopMonitorICDGroup("602")).reqResult);
            // A second stop finds no monitor and answers RequestFail.
            Assert.Equal(Result.RequestFail, Wait<ICD.StopMonitorICDGroup>(f => IF.StopMonitorICDGroup_Result(f.Invoke), () => IF.StopMonitorICDGroup("602")).reqResult);
        }

        [Fact]
        public void GetCAEnabledICDGroupListGivesTheGroupNumbers()
        {
            // Asks which groups 103 may use.
            var groups = Wait<ICD.GetCAEnabledICDGroupList>(f => IF.GetCAEnabledICDGroupList_Result(f.Invoke), () => IF.GetCAEnabledICDGroupList("103"));
            // This job reports RequestComplete rather than LinkResult.
            Assert.Equal(Result.RequestComplete, groups.reqResult);
            // The expected list is an object array, so each element is compared by Equals with the
            // int 2, and only group 2 may be listed.
            Assert.Equal(new object[] { 2 }, groups.enableICDGroupList.ToArray());
        }
        #endregion
    }
}
