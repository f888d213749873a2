/*
 * Runs one call between two extensions through the client engine. The lambdas registered before
 * initCallBack turn each asynchronous result or event into a console line. For the steps the main
 * flow waits on, they also signal an AutoResetEvent. The main thread logs in, monitors both
 * devices and makes the call. It then answers at the called device with the call ID taken from the
 * Delivered event, clears the call and logs out, waiting up to five seconds at each step. Only a
 * failed login returns 1; any other timeout is passed over and the flow goes on.
 */
using System;
using System.Threading;
using ClientEngine.Controller;
using ClientEngine.DataStructure;

namespace ClientEngineExample
{
    //! The library's one short example: log in an extension, call another, print what comes back, log out.
    //! Usage: ClientEngineExample.exe [extension] [password] [called number] [CA server address]
    class Program
    {
        static int Main(string[] args)
        {
            string ext = args.Length > 0 ? args[0] : "101";
            string password = args.Length > 1 ? args[1] : "1234";
            string called = args.Length > 2 ? args[2] : "102";
            string address = args.Length > 3 ? args[3] : "127.0.0.1";
            // An AutoResetEvent resets after it releases one WaitOne, so the single monitor event
            // can serve both StartMonitor waits in turn.
            AutoResetEvent login = new AutoResetEvent(false), monitor = new AutoResetEvent(false), delivered = new AutoResetEvent(false);
            AutoResetEvent established = new AutoResetEvent(false), cleared = new AutoResetEvent(false), logout = new AutoResetEvent(false);
            CDataStrucMain.CALoginError loginResult = CDataStrucMain.CALoginError.Unknown;
            string callID = null;

            #region Results and events
            CClientEngineClientIF.CALogin_Result(r => { Console.WriteLine("CALogin " + ext + ": " + r.enumLoginResult); loginResult = r.enumLoginResult; login.Set(); });
            CClientEngineClientIF.StartMonitor_Result(r => { Console.WriteLine("StartMonitor: " + r.reqResult); monitor.Set(); });
            CClientEngineClientIF.MakeCall_Result(r => Console.WriteLine("MakeCall " + ext + " -> " + called + ": " + r.reqResult + ", call " + r.CallID));
            CClientEngineClientIF.CallStatusOriginatedEvent(e => Console.WriteLine("  Originated: call " + e.originConCallID + ", " + e.subjectDeviceID + " -> " + e.calledDevice));
            CClientEngineClientIF.CallStatusDeliveredEvent(e => { Console.WriteLine("  Delivered: call " + e.connectionCallID + ", " + e.alertingDevice + " rings (" + e.localConnectionInfo + ")"); callID = e.connectionCallID; delivered.Set(); });
            CClientEngineClientIF.AnswerCall_Result(r => Console.WriteLine("AnswerCall " + called + ": " + r.reqResult));
            CClientEngineClientIF.CallStatusEstablishedEvent(e => { Console.WriteLine("  Established: call " + e.establishConnectCallID + ", " + e.answeringDevice + " answered (" + e.localConnectionInfo + ")"); established.Set(); });
            CClientEngineClientIF.ClearConnection_Result(r => Console.WriteLine("ClearConnection: " + r.reqResult));
            // cleared is set only when the called device releases, so a release reported for ext
            // alone does not end the wait below.
            CClientEngineClientIF.CallStatusConnectionClearedEvent(e => { Console.WriteLine("  ConnectionCleared: call " + e.dropCallID + ", " + e.releasingDevice + " released"); if (e.releasingDevice == called) { cleared.Set(); } });
            CClientEngineClientIF.CALogout_Result(r => { Console.WriteLine("CALogout: " + r.reqResult); logout.Set(); });
            #endregion

            CClientEngineClientIF.initCallBack();

            // The checks run in order: the request must be accepted, a result must arrive within
            // 5000 ms, and that result must be OK. Because loginResult starts as Unknown, a result
            // that never arrives also counts as refused.
            if (!CClientEngineClientIF.CALogin(ext, password, CDataStrucMain.AppTitle.CA_Basic, address, 33333) || !login.WaitOne(5000) || loginResult != CDataStrucMain.CALoginError.OK)
            {
                Console.WriteLine("CALogin refused");
                return 1;
            }
            CClientEngineClientIF.StartMonitor(ext);
            monitor.WaitOne(5000);
            CClientEngineClientIF.StartMonitor(called);
            monitor.WaitOne(5000);

            CClientEngineClientIF.MakeCall(ext, called, "", "");
            delivered.WaitOne(5000);
            // callID is written by the Delivered handler; the wait above is the only thing that
            // orders that write before this read.
            CClientEngineClientIF.AnswerCall(called, callID);
            established.WaitOne(5000);
            // The call is cleared from the calling side, ext, and only the release by the called
            // device ends the wait that follows.
            CClientEngineClientIF.ClearConnection(ext, 0, callID);
            cleared.WaitOne(5000);

            CClientEngineClientIF.CALogout(false);
            logout.WaitOne(5000);
            return 0;
        }
    }
}
