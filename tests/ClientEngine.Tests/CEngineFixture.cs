using System;
using System.Threading;
using ClientEngine.Controller;
using Xunit;

// The engine keeps its delegates and its CClientEngineMain in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClientEngine.Tests
{
    //! Starts the engine once and waits for the answers that come back on the stand-in's thread
    internal static class CEngineFixture
    {
        /// <summary>
        /// This runs once, before the first helper is used, so the callbacks are set up before any
        /// request.
        /// </summary>
        static CEngineFixture()
        {
            CClientEngineClientIF.initCallBack();
        }

        //! Registers a result/event delegate, sends the request and returns the first answer
        public static T Wait<T>(Action<Action<T>> register, Func<bool> request, int timeout = 5000) where T : class
        {
            T answer = null;
            ManualResetEventSlim done = new ManualResetEventSlim(false);
            // Only the first answer is kept. A later call of the same delegate only sets done
            // again.
            register(r => { if (answer == null) { answer = r; } done.Set(); });
            // A request refused at once fails here instead of waiting out the timeout.
            Assert.True(request(), "the request was refused at once");
            Assert.True(done.Wait(timeout), "no answer came back");
            return answer;
        }

        //! Logs out the session of an association when one is open and waits for the answer
        public static void LogoutIfOpen(int ascId)
        {
            ManualResetEventSlim done = new ManualResetEventSlim(false);
            CClientEngineClientIF.CALogout_Result(r => done.Set());
            // It waits only when a logout was actually sent, and a timeout is not treated as a
            // failure.
            if (CClientEngineClientIF.CALogout(ascId, false)) { done.Wait(5000); }
        }

        //! Collects every answer that a delegate gets while an action runs, until the count is reached
        public static System.Collections.Generic.List<T> Collect<T>(Action<Action<T>> register, int count, Action action, int timeout = 5000)
        {
            System.Collections.Generic.List<T> list = new System.Collections.Generic.List<T>();
            ManualResetEventSlim done = new ManualResetEventSlim(false);
            // Answers that come after the count is reached are still added, under the same lock as
            // the copy below.
            register(r => { lock (list) { list.Add(r); if (list.Count >= count) { done.Set(); } } });
            action();
            // A timeout is not a failure here; callers check the count themselves.
            done.Wait(timeout);
            lock (list) { return new System.Collections.Generic.List<T>(list); }
        }
    }
}
