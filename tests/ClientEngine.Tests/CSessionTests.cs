/*
 * Checks the main path of a client session through CClientEngineClientIF: logging 101 in, starting
 * monitoring, making a call to 102 and seeing its Delivered event, clearing it and seeing
 * ConnectionCleared, then logging out, after which MakeCall is refused. The other tests check the
 * login errors for a wrong password and for a title that needs a licence. This class has no
 * constructor or Dispose, so each test closes what it opens itself.
 */
using System.Linq;
using ClientEngine.Controller;
using ClientEngine.DataStructure;
using Xunit;
using static ClientEngine.Tests.CEngineFixture;

namespace ClientEngine.Tests
{
    //! The library's main path through CClientEngineClientIF: login, call, call-status events, logout
    public class CSessionTests
    {
        [Fact]
        public void LoginCallEventsLogout()
        {
            CDataStrucPBXControl.CALogin login = Wait<CDataStrucPBXControl.CALogin>(f => CClientEngineClientIF.CALogin_Result(f.Invoke),
                () => CClientEngineClientIF.CALogin("101", "1234", CDataStrucMain.AppTitle.CA_Basic, "127.0.0.1", 33333));
            Assert.Equal(CDataStrucMain.CALoginError.OK, login.enumLoginResult);
            Wait<CDataStrucPBXControl.StartMonitor>(f => CClientEngineClientIF.StartMonitor_Result(f.Invoke), () => CClientEngineClientIF.StartMonitor("101"));

            CDataStructCallControl.MakeCall call = null;
            // The call is made inside Collect, so the Delivered event it causes is gathered while
            // the MakeCall answer is awaited; call is set from inside the lambda.
            var events = Collect<CDataStrucCallStatusEvent.DeliveredEvent>(f => CClientEngineClientIF.CallStatusDeliveredEvent(f.Invoke), 1, () =>
            {
                call = Wait<CDataStructCallControl.MakeCall>(f => CClientEngineClientIF.MakeCall_Result(f.Invoke), () => CClientEngineClientIF.MakeCall("101", "102", "", ""));
            });
            Assert.Equal(CDataStrucMain.RequestCommonResult.RequestComplete, call.reqResult);
            Assert.False(string.IsNullOrEmpty(call.CallID));
            // The event belongs to the call just made: its connectionCallID equals the call's id,
            // and 102 is alerting.
            Assert.Equal(call.CallID, events.Single().connectionCallID);
            Assert.Equal("102", events.Single().alertingDevice);

            var cleared = Collect<CDataStrucCallStatusEvent.ConnectionClearedEvent>(f => CClientEngineClientIF.CallStatusConnectionClearedEvent(f.Invoke), 1,
                () => Assert.True(CClientEngineClientIF.ClearConnection("101", 0, call.CallID)));
            // The cleared event names the same call id as the call that was dropped.
            Assert.Equal(call.CallID, cleared.First().dropCallID);

            CDataStrucPBXControl.CALogout logout = Wait<CDataStrucPBXControl.CALogout>(f => CClientEngineClientIF.CALogout_Result(f.Invoke), () => CClientEngineClientIF.CALogout(false));
            Assert.Equal(CDataStrucMain.RequestCommonResult.LinkResult, logout.reqResult);
            // After logout the call request itself returns false.
            Assert.False(CClientEngineClientIF.MakeCall("101", "102", "", ""));
        }

        [Fact]
        public void WrongPasswordGivesTheLoginError()
        {
            CDataStrucPBXControl.CALogin login = Wait<CDataStrucPBXControl.CALogin>(f => CClientEngineClientIF.CALogin_Result(f.Invoke),
                () => CClientEngineClientIF.CALogin("102", "9999", CDataStrucMain.AppTitle.CA_Basic, "127.0.0.1", 33333));
            Assert.Equal(CDataStrucMain.CALoginError.Invalid_password, login.enumLoginResult);
        }

        [Fact]
        public void ATitleThatNeedsALicenceIsRefused()
        {
            // a session that an earlier test left open would take the call below
            LogoutIfOpen(CDataStrucServerInfor.serverType.ownServer);
            CDataStrucPBXControl.CALogin login = Wait<CDataStrucPBXControl.CALogin>(f => CClientEngineClientIF.CALogin_Result(f.Invoke),
                () => CClientEngineClientIF.CALogin("101", "1234", CDataStrucMain.AppTitle.CA_Pro, "127.0.0.1", 33333));
            // The CA_Pro title is refused with License_notEnough.
            Assert.Equal(CDataStrucMain.CALoginError.License_notEnough, login.enumLoginResult);
            // No session results from the refused login, so MakeCall returns false.
            Assert.False(CClientEngineClientIF.MakeCall("101", "102", "", ""));
        }
    }
}
