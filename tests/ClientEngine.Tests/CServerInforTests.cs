/*
 * Runs xUnit tests of the CA server information and system data requests made through
 * CClientEngineClientIF. xUnit builds a new instance for every test, so each test runs between a
 * constructor that logs extension 101 into the own server and a Dispose that logs out both the own
 * and the network association. Almost every test sends a request through a helper that is given
 * both the registration of the matching *_Result callback and the request call, and then asserts
 * on the answer it returns. The server data outlives each test: 201's password "4567" and 102's
 * "2345" are relied on by several tests, so tests that change them put them back in finally
 * blocks. Tests that need the network server log in to it themselves with "5678".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ClientEngine.Controller;
using ClientEngine.DataStructure;
using KXCstaAPI;
using Xunit;
using static ClientEngine.Tests.CEngineFixture;
using IF = ClientEngine.Controller.CClientEngineClientIF;
using SI = ClientEngine.DataStructure.CDataStrucServerInfor;

namespace ClientEngine.Tests
{
    //! CA server information and system data jobs through CClientEngineClientIF, against the stand-in CA server
    public class CServerInforTests : IDisposable
    {
        /// <summary>
        /// Serve both as the association ids passed to requests and as the values compared with the
        /// ascId of answers.
        /// </summary>
        const int Own = SI.serverType.ownServer, Net = SI.serverType.networkServer;
        /// <summary>
        /// LinkResult is what these tests expect an accepted request to answer with; a few
        /// requests, such as the COS setting, answer RequestComplete instead.
        /// </summary>
        const CDataStrucMain.RequestCommonResult Link = CDataStrucMain.RequestCommonResult.LinkResult;
        const CDataStrucMain.RequestCommonResult Fail = CDataStrucMain.RequestCommonResult.RequestFail;
        /// <summary>
        /// The application title of every CA server login in this class.
        /// </summary>
        const CDataStrucMain.AppTitle Basic = CDataStrucMain.AppTitle.CA_Basic;

        // every test works on a CA server session of extension 101 (own server) and closes what it opened
        public CServerInforTests()
        {
            // A failed login makes the assertion throw in the constructor, so every test in the
            // class fails before running.
            Assert.Equal(CDataStrucMain.CALoginError.OK, Login(() => IF.CAServerLogin("101", "1234", Basic, "127.0.0.1", 33333, "1.0", 0)).enumLoginResult);
        }

        /// <summary>
        /// Runs after each test, whether it passed or not.
        /// </summary>
        public void Dispose()
        {
            LogoutIfOpen(Own);
            // The network association is logged out too, because some tests open a session there
            // with "5678".
            LogoutIfOpen(Net);
        }

        /// <summary>
        /// CALogin and CAServerLogin both answer through CALogin_Result, so this helper serves
        /// both, and every login overload below.
        /// </summary>
        static CDataStrucPBXControl.CALogin Login(Func<bool> request) => Wait<CDataStrucPBXControl.CALogin>(f => IF.CALogin_Result(f.Invoke), request);
        /// <summary>
        /// Works for any answer derived from CommonReturn and keeps only its reqResult, for tests
        /// that need no other field.
        /// </summary>
        static CDataStrucMain.RequestCommonResult ResultOf<T>(Action<Action<T>> register, Func<bool> request) where T : CDataStrucMain.CommonReturn => Wait(register, request).reqResult;
        static SI.GetCAServerUserProfile Profile(string ext) => Wait<SI.GetCAServerUserProfile>(f => IF.GetCAServerUserProfile_Result(f.Invoke), () => IF.GetCAServerUserProfile(ext));
        /// <summary>
        /// Takes the request itself, so one helper covers both the own-server overload and the
        /// overload naming an association.
        /// </summary>
        static SI.GetCAServerMissedCall MissedCalls(Func<bool> request) => Wait<SI.GetCAServerMissedCall>(f => IF.GetCAServerMissedCall_Result(f.Invoke), request);
        /// <summary>
        /// Used after password clears, where only the login error matters; any session this opens
        /// is logged out in Dispose.
        /// </summary>
        static CDataStrucMain.CALoginError LoginError(string ext, string password) => Login(() => IF.CAServerLogin(ext, password, Basic, "127.0.0.1", 33333, "1.0")).enumLoginResult;
        /// <summary>
        /// Sets a password with an empty old one, which is how the password-clear tests give the
        /// cleared extensions their passwords back; the answer is awaited but not checked.
        /// </summary>
        static void GivePassword(string ext, string password) => Wait<CDataStrucPBXControl.ChangeLoginPassword>(f => IF.ChangeLoginPassword_Result(f.Invoke), () => IF.ChangeLoginPassword(ext, "", password));

        #region CA server login
        [Fact]
        public void CAServerLoginAnswersEveryOverload()
        {
            // 102's password is "2345", so "9999" gives Invalid_password.
            Assert.Equal(CDataStrucMain.CALoginError.Invalid_password, Login(() => IF.CAServerLogin("102", "9999", Basic, "127.0.0.1", 33333, "1.0")).enumLoginResult);
            // This overload takes no extension and names the association Net, and the answer
            // carries that association in ascId.
            CDataStrucPBXControl.CALogin network = Login(() => IF.CAServerLogin("5678", Basic, "127.0.0.1", 33333, "1.0", Net));
            Assert.Equal(CDataStrucMain.CALoginError.OK, network.enumLoginResult);
            Assert.Equal(Net, network.ascId);
            // A request id made for CALogin on Net goes to the overload that takes an explicit id;
            // "0000" is refused.
            int reqId = IF.GenerateReqID(CDataStrucMain.APIFunctonList.CALogin, Net);
            Assert.Equal(CDataStrucMain.CALoginError.Invalid_password, Login(() => IF.CAServerLogin("0000", Basic, "127.0.0.1", 33333, "1.0", Net, reqId)).enumLoginResult);
        }

        [Fact]
        public void VerifyLoginAcceptsOnlyALoggedInCA()
        {
            // 101 is logged in by the constructor, so only 101 verifies; 102 has no session and
            // gets RequestFail.
            Assert.Equal(Link, ResultOf<SI.CAServerVerifyLogin>(f => IF.CAServerVerifyLogin_Result(f.Invoke), () => IF.CAServerVerifyLogin("101", "127.0.0.1")));
            Assert.Equal(Fail, ResultOf<SI.CAServerVerifyLogin>(f => IF.CAServerVerifyLogin_Result(f.Invoke), () => IF.CAServerVerifyLogin("102", "127.0.0.1")));
        }

        [Fact]
        public void WebLogonSecurityNeedsTheOldPasswordAndStoresTheNewOne()
        {
            // The old password "0000" is wrong for 201, so the change is refused before the
            // correct one, "4567", is tried.
            Assert.Equal(Fail, ResultOf<SI.SetCAServerWebLogonSecurity>(f => IF.SetCAServerWebLogonSecurity_Result(f.Invoke), () => IF.SetCAServerWebLogonSecurity("201", "0000", "7777")));
            Assert.Equal(Link, ResultOf<SI.SetCAServerWebLogonSecurity>(f => IF.SetCAServerWebLogonSecurity_Result(f.Invoke), () => IF.SetCAServerWebLogonSecurity("201", "4567", "7777")));
            try
            {
                // The new password is expected back in the profile's password field.
                Assert.Equal("7777", Profile("201").password);
            }
            finally
            {
                // Restores "4567" even when the check fails, because the login and password-clear
                // tests expect it; the answer is ignored.
                ResultOf<SI.SetCAServerWebLogonSecurity>(f => IF.SetCAServerWebLogonSecurity_Result(f.Invoke), () => IF.SetCAServerWebLogonSecurity("201", "7777", "4567"));
            }
        }

        [Fact]
        public void GenericServerIdVersionAndLoginCompleted()
        {
            // The own server is expected to report id 7 and version 5.
            Assert.Equal(7, Wait<SI.GetCAServerIDResult>(f => IF.GetGenericNetworkServerID_Result(f.Invoke), () => IF.GetGenericNetworkServerID(Own)).uniqueCAServerID);
            Assert.Equal(5, Wait<SI.GetCAServerVersion>(f => IF.GetGenericServerVersion_Result(f.Invoke), () => IF.GetGenericServerVersion()).CAServerVersion);
            // True for the own association, which has a session here; false for Net, which has
            // none in this test.
            Assert.True(IF.SentLoginCompleteGenericEvent(Own));
            Assert.False(IF.SentLoginCompleteGenericEvent(Net));
        }

        [Fact]
        public void DataRevisionIsAnswered()
        {
            Assert.Equal(Link, ResultOf<SI.GetCAServerDataRevision>(f => IF.GetCAServerDataRevision_Result(f.Invoke), () => IF.GetCAServerDataRevision("101", 0)));
            // For extension 999 the request call itself returns false, so no answer is awaited.
            Assert.False(IF.GetCAServerDataRevision("999", 0));
        }

        [Fact]
        public void SystemAlarmIsAnsweredAndTheStandingAlarmsFollow()
        {
            // The alarm request is sent inside Collect, so the alarm event that follows its answer
            // is caught; the 1 is the number of events to gather, and Assert.Single checks that
            // exactly one arrived.
            var alarms = Collect<CDataStrucPBXEvent.LocalAlarmEvent>(f => IF.LocalAlarmEvent_Event(f.Invoke), 1,
                () => Assert.Equal(Link, ResultOf<SI.GetCAServerSystemAlarm>(f => IF.GetCAServerSystemAlarm_Result(f.Invoke), () => IF.GetCAServerSystemAlarm())));
            Assert.Single(alarms);
        }

        [Fact]
        public void LicenceInfoAnswersNotLicensed()
        {
            SI.GetCAServerLicenseInfo licence = Wait<SI.GetCAServerLicenseInfo>(f => IF.GetCAServerLicenseInfo_Result(f.Invoke), () => IF.GetCAServerLicenseInfo(Own));
            Assert.Equal(Link, licence.reqResult);
            // The request succeeds, yet enhanced features are reported as not licensed.
            Assert.False(licence.enhancedFeatureAvailable);
        }

        [Fact]
        public void COSManagerSettingOfAClassOfService()
        {
            SI.CAServerCOSManagerSetting cos = Wait<SI.CAServerCOSManagerSetting>(f => IF.CAServerCOSManagerSetting_Result(f.Invoke), () => IF.CAServerCOSManagerSetting(1, Own));
            // This request completes with RequestComplete rather than LinkResult.
            Assert.Equal(CDataStrucMain.RequestCommonResult.RequestComplete, cos.reqResult);
            Assert.Equal(1, cos.cosEnabled);
            // Class of service 9 is refused with RequestFail.
            Assert.Equal(CDataStrucMain.RequestCommonResult.RequestFail, Wait<SI.CAServerCOSManagerSetting>(f => IF.CAServerCOSManagerSetting_Result(f.Invoke), () => IF.CAServerCOSManagerSetting(9, Own)).reqResult);
        }
        #endregion

        #region CA server data of an extension
        [Fact]
        public void FunctionListSetThenGet()
        {
            var functions = new List<SI.CAFunction> { new SI.CAFunction { locationNo = 3, functionName = "Holiday", absentMessage = "Back on Monday", blabsentMessage = true, blPMobileAvailable = true } };
            Assert.Equal(Link, ResultOf<SI.SetCAServerFunctionList>(f => IF.SetCAServerFunctionList_Result(f.Invoke), () => IF.SetCAServerFunctionList("102", functions)));
            // Single requires the read list to hold just the entry written, so the write replaces
            // 102's whole list.
            SI.CAFunction got = Wait<SI.GetCAServerFunctionList>(f => IF.GetCAServerFunctionList_Result(f.Invoke), () => IF.GetCAServerFunctionList("102")).serverFunctionList.Single();
            // blabsentMessage is written but not compared on reading back.
            Assert.Equal(new object[] { 3, "Holiday", "Back on Monday", true }, new object[] { got.locationNo, got.functionName, got.absentMessage, got.blPMobileAvailable });
        }

        [Fact]
        public void FunctionNameSetThenGetAndTheChangeIsAnnounced()
        {
            // The data-changed event is gathered around the set request, and its fields show which
            // extension, name and association changed.
            var changed = Collect<SI.CAServerDataChangedEvent>(f => IF.CAServerDataChangedEvent_Event(f.Invoke), 1,
                () => Assert.Equal(Link, ResultOf<SI.SetCAServerFunctionName>(f => IF.SetCAServerFunctionName_Result(f.Invoke), () => IF.SetCAServerFunctionName("101", "Lunch", 2))));
            Assert.Equal(new object[] { "101", "Lunch", Own }, new object[] { changed.Single().diallingNumber, changed.Single().functionName, changed.Single().ascId });
            var names = Wait<SI.GetCAServerFunctionName>(f => IF.GetCAServerFunctionName_Result(f.Invoke), () => IF.GetCAServerFunctionName("101")).functionNameList;
            // Sorting by Location fixes the order: the existing "In office" entry comes first and
            // location 2, now "Lunch", second.
            Assert.Equal(new[] { "In office", "Lunch" }, names.OrderBy(n => n.Location).Select(n => n.functionName));
        }

        [Fact]
        public void UserProfileSetThenGet()
        {
            // The profile is read, changed in place and written back, so every other field returns
            // to the server as it was read.
            SI.GetCAServerUserProfile profile = Profile("102");
            Assert.Equal("Sales", profile.contactName);
            profile.emailAddress = "sales@example.com";
            // blemailAddress is set together with emailAddress before the write.
            profile.blemailAddress = true;
            Assert.Equal(Link, ResultOf<SI.SetCAServerUserProfile>(f => IF.SetCAServerUserProfile_Result(f.Invoke), () => IF.SetCAServerUserProfile("102", profile)));
            Assert.Equal("sales@example.com", Profile("102").emailAddress);
        }

        [Fact]
        public void ScheduleListSetThenGetAndClientsAreToldToReload()
        {
            // 101 starts with two schedules.
            Assert.Equal(2, Wait<SI.GetCAServerScheduleList>(f => IF.GetCAServerScheduleList_Result(f.Invoke), () => IF.GetCAServerScheduleList("101")).ScheduleList.Count);
            var schedule = new SI.ServerScheduleList { scheduleNo = 1, functionName = "Meeting", blendTime = true };
            schedule.startTime.hour = 15;
            schedule.endTime.hour = 16;
            // The reload handler is registered before the set request so the event that request
            // raises is not missed; the wait at the end gives it 5 seconds.
            ManualResetEventSlim reload = new ManualResetEventSlim(false);
            IF.GetScheduleListEvent_Event(() => reload.Set());
            // The last two arguments come back as endFunctionName, checked below.
            Assert.Equal(Link, ResultOf<SI.SetCAServerScheduleList>(f => IF.SetCAServerScheduleList_Result(f.Invoke), () => IF.SetCAServerScheduleList("102", new List<SI.ServerScheduleList> { schedule }, true, "In office")));
            SI.GetCAServerScheduleList got = Wait<SI.GetCAServerScheduleList>(f => IF.GetCAServerScheduleList_Result(f.Invoke), () => IF.GetCAServerScheduleList("102"));
            // The hours are boxed as short because the fields are short; a boxed int 15 would not
            // equal a boxed short 15 in this comparison.
            Assert.Equal(new object[] { "In office", "Meeting", (short)15, (short)16 }, new object[] { got.endFunctionName, got.ScheduleList.Single().functionName, got.ScheduleList.Single().startTime.hour, got.ScheduleList.Single().endTime.hour });
            Assert.True(reload.Wait(5000));
        }

        [Fact]
        public void ExchangeScheduleKeywordsSetThenGet()
        {
            // 101 starts with a single keyword, "Meeting".
            Assert.Equal("Meeting", Wait<SI.GetExchangeScheduleKeywordList>(f => IF.GetExchangeScheduleKeywordList_Result(f.Invoke), () => IF.GetExchangeScheduleKeywordList("101")).getExchangeScheduleKeywordList.Single().scheduleKeyword);
            var keyword = new SI.SetExchangeScheduleKeyword { priority = 1, blscheduleKeyword = true, bllocationNo = true, locationNo = 3 };
            keyword.scheduleKeyword.Keyword = "Out of office";
            // The length goes with the text: "Out of office" is 13 characters.
            keyword.scheduleKeyword.length = 13;
            Assert.Equal(Link, ResultOf<SI.SetExchangeScheduleKeywordResult>(f => IF.SetExchangeScheduleKeywordList_Result(f.Invoke), () => IF.SetExchangeScheduleKeywordList("102", new List<SI.SetExchangeScheduleKeyword> { keyword })));
            SI.GetExchangeScheduleKeyword got = Wait<SI.GetExchangeScheduleKeywordList>(f => IF.GetExchangeScheduleKeywordList_Result(f.Invoke), () => IF.GetExchangeScheduleKeywordList("102")).getExchangeScheduleKeywordList.Single();
            // On reading back, scheduleKeyword is a plain string, while the written keyword is a
            // structure holding text and length.
            Assert.Equal(new object[] { "Out of office", 3 }, new object[] { got.scheduleKeyword, got.locationNo });
        }

        [Fact]
        public void LdapInfoSetThenGet()
        {
            var ldap = new SI.LdapInfo { locationNo = 1, ldapAddress = "ldap://localhost", userName = "sales" };
            Assert.Equal(Link, ResultOf<SI.SetCAServerLdapInfoList>(f => IF.SetCAServerLdapInfoList_Result(f.Invoke), () => IF.SetCAServerLdapInfoList("102", new List<SI.LdapInfo> { ldap })));
            // Single requires the written entry to have replaced 102's whole LDAP list.
            var got = Wait<SI.LdapInfoListResult>(f => IF.GetCAServerLdapInfo_Result(f.Invoke), () => IF.GetCAServerLdapInfo("102")).ldapInfoList.Single();
            Assert.Equal(new object[] { "ldap://localhost", "sales" }, new object[] { got.ldapAddress, got.userName });
        }
        #endregion

        #region CA server lists
        [Fact]
        public void VMInfo()
        {
            SI.ServerVMInfo vm = Wait<SI.GetCAServerVMInfo>(f => IF.GetCAServerVMInfo_Result(f.Invoke), () => IF.GetCAServerVMInfo()).listServerVMInfo.Single();
            Assert.Equal(new[] { "500", "Voice mail" }, new[] { vm.vmNumber, vm.vmName });
        }

        [Fact]
        public void DialModification()
        {
            SI.DialMod dialMod = Wait<SI.GetCAServerDialModification>(f => IF.GetCAServerDialModification_Result(f.Invoke), () => IF.GetCAServerDialModification()).dialMod;
            Assert.Equal(4, dialMod.minimumDigits);
            // The dial modification table holds two rows, removing 0 and 1 digits.
            Assert.Equal(new[] { 0, 1 }, dialMod.dialModTable.Select(row => row.numberToRemove));
        }

        [Fact]
        public void CommonContactList()
        {
            SI.GetCAServerComContactList contacts = Wait<SI.GetCAServerComContactList>(f => IF.GetCAServerComContactList_Result(f.Invoke), () => IF.GetCAServerComContactList());
            // The contact list comes as a DataTable; its rows are cast and read by the phoneOffice
            // column.
            Assert.Equal(new[] { "0311112222", "0333334444" }, contacts.ContactTable.Rows.Cast<System.Data.DataRow>().Select(row => (string)row["phoneOffice"]));
        }

        [Fact]
        public void NetworkDepartments()
        {
            var departments = Wait<SI.GetCAServerNetworkDepartment>(f => IF.GetCAServerNetworkDepartment_Result(f.Invoke), () => IF.GetCAServerNetworkDepartment()).serverDepartmentList;
            Assert.Equal(new[] { "Sales", "Support" }, departments.Select(d => d.departmentName));
        }

        [Fact]
        public void OtherCAServersInfo()
        {
            SI.OtherCAServersInfo other = Wait<SI.GetCAServerOtherCAServersInfo>(f => IF.GetCAServerOtherCAServersInfo_Result(f.Invoke), () => IF.GetCAServerOtherCAServersInfo()).listOtherCAServers.Single();
            Assert.Equal(new object[] { "Branch CA server", 33333 }, new object[] { other.CAServerName, other.CAServerPortNo });
        }

        [Fact]
        public void MissedCallsThenDelete()
        {
            // The caller number "0355557777" is expected among 101's missed calls before the
            // delete.
            Assert.Contains("0355557777", MissedCalls(() => IF.GetCAServerMissedCall("101")).listMissedCall.Select(m => m.callerNumber));
            // The delete returns true when it is sent, and its answer is not awaited; the fresh
            // read that follows must come back empty.
            Assert.True(IF.DeleteMissedCallReq());
            Assert.Empty(MissedCalls(() => IF.GetCAServerMissedCall("101")).listMissedCall);
        }
        #endregion

        #region System data
        [Fact]
        public void WakeUpSetThenGetAndAll()
        {
            var wakeUp = new SI.GetSystemDataInfoWakeUp { bltime = true, hour = 6, minute = 30, schedule = 1 };
            // The set call returns a request id, and "> 0" turns it into the success flag the
            // helper expects.
            Assert.Equal(Link, ResultOf<SI.SetSystemDataInfoWakeUp>(f => IF.SetSystemDataInfoWakeUp_Result(f.Invoke), () => IF.SetSystemDataInfoWakeUp("102", wakeUp) > 0));
            SI.GetSystemDataInfoWakeUp got = Wait<SI.GetSystemDataInfoWakeUp>(f => IF.GetSystemDataInfoWakeUp_Result(f.Invoke), () => IF.GetSystemDataInfoWakeUp("102"));
            Assert.Equal(new object[] { "102", (short)6, (short)30 }, new object[] { got.extNumber, got.hour, got.minute });
            // The list of every extension on the own server must show the same hour for 102 as the
            // single read.
            var all = Wait<CDataStructGetListMember.GetAllWakeUpListResult>(f => IF.GetAllWakeup_Result(f.Invoke), () => IF.GetAllWakeup(Own)).WakeUpList;
            Assert.Equal((short)6, all.Single(w => w.extNumber == "102").hour);
        }

        [Fact]
        public void CallLockLogGetAndAll()
        {
            Assert.Equal("101", Wait<SI.GetSystemDataInfoCallLockLog>(f => IF.GetSystemDataInfoCallLockLog_Result(f.Invoke), () => IF.GetSystemDataInfoCallLockLog("101")).extNumber);
            var all = Wait<CDataStructGetListMember.GetAllCallLockLogResult>(f => IF.GetAllCallLockLog_Result(f.Invoke), () => IF.GetAllCallLockLog(Own)).CallLogLockList;
            // Assert.Subset checks that every extension in the list is one of these four; the list
            // may hold fewer.
            Assert.Subset(new HashSet<string>(all.Select(l => l.extNumber)), new HashSet<string> { "101", "102", "103", "201" });
        }

        [Fact]
        public void RemoteLockSetThenGetAndAll()
        {
            // Unlocking first and then locking means each pass checks a change of state in both
            // the single read and the full list; the test ends with 103 locked.
            foreach (bool locked in new[] { false, true })
            {
                Assert.Equal(Link, ResultOf<SI.SetSystemDataInfoRemoteLock>(f => IF.SetSystemDataInfoRemoteLock_Result(f.Invoke), () => IF.SetSystemDataInfoRemoteLock("103", locked) > 0));
                Assert.Equal(locked, Wait<SI.GetSystemDataInfoRemoteLock>(f => IF.GetSystemDataInfoRemoteLock_Result(f.Invoke), () => IF.GetSystemDataInfoRemoteLock("103")).bLock);
                Assert.Equal(locked, Wait<CDataStructGetListMember.GetAllRemoteLockResult>(f => IF.GetAllRemoteLock_Result(f.Invoke), () => IF.GetAllRemoteLock(Own)).RemoteLockList.Single(l => l.extNumber == "103").bLock);
            }
        }

        [Fact]
        public void PasswordClearLeavesTheExtensionWithoutPassword()
        {
            // Clears 201's password, which the try block checks through a login and the finally
            // block restores.
            Assert.Equal(Link, ResultOf<SI.SetSystemDataPasswordClear>(f => IF.SetSystemDataPasswordClear_Result(f.Invoke), () => IF.SetSystemDataPasswordClear("201")));
            try
            {
                // A cleared password gives Password_notAssigned rather than Invalid_password.
                Assert.Equal(CDataStrucMain.CALoginError.Password_notAssigned, LoginError("201", "4567"));
            }
            finally
            {
                GivePassword("201", "4567");
            }
        }

        [Fact]
        public void PasswordClearListClearsEveryTarget()
        {
            int reqId = 0;
            // The request id is captured by an assignment inside the request, so the answer's
            // reqId can be compared with the id the call returned; the list clear answers through
            // the same SetSystemDataPasswordClear_Result as a single clear.
            SI.SetSystemDataPasswordClear cleared = Wait<SI.SetSystemDataPasswordClear>(f => IF.SetSystemDataPasswordClear_Result(f.Invoke),
                () => (reqId = IF.SetSystemDataPasswordClearList("101", new List<string> { "102", "201" })) > 0);
            try
            {
                Assert.Equal(new object[] { Link, reqId }, new object[] { cleared.reqResult, cleared.reqId });
                // Both targets, 102 and 201, must now refuse a login with Password_notAssigned.
                Assert.Equal(new[] { CDataStrucMain.CALoginError.Password_notAssigned, CDataStrucMain.CALoginError.Password_notAssigned }, new[] { LoginError("102", "2345"), LoginError("201", "4567") });
            }
            finally
            {
                // Both passwords are restored even when an assertion fails, for the tests that log
                // in with them.
                GivePassword("102", "2345");
                GivePassword("201", "4567");
            }
        }
        #endregion

        #region Events
        [Fact]
        public void ContactAvailabilityEventReachesTheClient()
        {
            // The event is built with the library's own type and raised on Net; it must reach the
            // client callback as the engine's event type, with asscID carried over as ascId.
            var raised = new KXCstaAPI.CAServerContactAvailabilityEvent { diallingNumber = "102", blChatAvailable = true, asscID = Net };
            var got = Collect<SI.CAServerContactAvailabilityEvent>(f => IF.CAServerContactAvailabilityEvent_Event(f.Invoke), 1, () => KXCstaAPILibrary.Simulate(EventType.CAContactAvailabilityEvent, raised)).Single();
            Assert.Equal(new object[] { "102", true, Net }, new object[] { got.diallingNumber, got.blChatAvailable, got.ascId });
        }

        [Fact]
        public void CallBackNotificationEventReachesTheClient()
        {
            var raised = new KXCstaAPI.CallBackNotificationEvent { deviceNumber = "2", dialingNumber = "102", ID = 4 };
            // Only the dialled number and ID are compared; deviceNumber is not.
            var got = Collect<SI.CallBackNotificationEvent>(f => IF.CallBackNotificationEvent_Event(f.Invoke), 1, () => KXCstaAPILibrary.Simulate(EventType.CallBackNotificationEvent, raised)).Single();
            Assert.Equal(new object[] { "102", 4 }, new object[] { got.dialingNumber, got.ID });
        }
        #endregion

        #region Rules
        [Fact]
        public void MissedCallsComeInPagesOfFiftyFromTheServerAsked()
        {
            // The count before the calls is kept because earlier tests may have left missed calls
            // on 102.
            int before = MissedCalls(() => IF.GetCAServerMissedCall("102")).listMissedCall.Count;
            // Each call from 103 to 102 is cleared as soon as it is made, so each one should leave
            // one missed call on 102.
            for (int i = 0; i < 51; i++)
            {
                CDataStructCallControl.MakeCall call = Wait<CDataStructCallControl.MakeCall>(f => IF.MakeCall_Result(f.Invoke), () => IF.MakeCall("103", "102", "", ""));
                Assert.True(IF.ClearConnection("103", 0, call.CallID));
            }
            // The missed calls are then read through the network association, which needs its own
            // login.
            Assert.Equal(CDataStrucMain.CALoginError.OK, Login(() => IF.CAServerLogin("5678", Basic, "127.0.0.1", 33333, "1.0", Net)).enumLoginResult);
            SI.GetCAServerMissedCall missed = MissedCalls(() => IF.GetCAServerMissedCall("102", Net));
            // 51 is one more than a page of fifty, so the list only reaches before + 51 if more
            // than one page ends up in the answer.
            Assert.Equal(before + 51, missed.listMissedCall.Count);
            Assert.Equal(Net, missed.ascId);
        }

        [Fact]
        public void RequestsGoToTheAssociationTheyName()
        {
            // With no session on Net, the request call itself returns false.
            Assert.False(IF.GetCAServerFunctionList("101", Net));
            Login(() => IF.CAServerLogin("5678", Basic, "127.0.0.1", 33333, "1.0", Net));
            // After the login, the answer carries Net in ascId, showing the request went to the
            // association it named.
            Assert.Equal(Net, Wait<SI.GetCAServerFunctionList>(f => IF.GetCAServerFunctionList_Result(f.Invoke), () => IF.GetCAServerFunctionList("101", Net)).ascId);
        }
        #endregion
    }
}
