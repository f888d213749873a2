/*
 * Drives the engine's call-control requests end to end through the static client interface and
 * checks both the synchronous result of each request and the asynchronous call-status and PBX
 * events that follow. Each test instance hands one recorder, Record, to every event registration,
 * then logs 101 in and starts monitoring the four devices. Dispose clears whatever calls remain
 * and logs out. Requests go through Wait, which is given the result-event registration together
 * with the request and returns the result object. Events are read from the shared m_Events list
 * through Seen, which blocks until a match arrives or five seconds pass. The last four tests pin
 * down rules on call IDs, request IDs and repeated or refused requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ClientEngine.Controller;
using ClientEngine.DataStructure;
using Xunit;
using static ClientEngine.Tests.CEngineFixture;
using IF = ClientEngine.Controller.CClientEngineClientIF;
using CC = ClientEngine.DataStructure.CDataStructCallControl;
using CS = ClientEngine.DataStructure.CDataStrucCallStatusEvent;
using PE = ClientEngine.DataStructure.CDataStrucPBXEvent;
using State = ClientEngine.DataStructure.CDataStrucMain.LocalConnectionState;

namespace ClientEngine.Tests
{
    //! Call control requests and call-status events through CClientEngineClientIF, against the stand-in PBX
    //! (101 Reception dev 1, 102 dev 2, 103 dev 3, 201 dev 4; all four monitored while 101 is logged in)
    public class CCallControlTests : IDisposable
    {
        /// <summary>
        /// Dispose sweeps only these devices. Any other number a test uses, such as 500 or 701,
        /// depends on the PBX for cleanup, or on the test itself (701's group monitor is stopped in
        /// a finally).
        /// </summary>
        private static readonly string[] Devices = { "101", "102", "103", "201" };
        /// <summary>
        /// This is the reqResult the tests accept as a linked, successful request.
        /// RefusedRequestFailsWithItsCallID checks the RequestFail case instead.
        /// </summary>
        private const CDataStrucMain.RequestCommonResult Link = CDataStrucMain.RequestCommonResult.LinkResult;
        /// <summary>
        /// Holds every event passed to Record, in arrival order. Record may run on a thread other
        /// than the test's, so the list is also the lock and monitor object that Seen waits on.
        /// xUnit builds a new instance per test, so each test starts with an empty list.
        /// </summary>
        private readonly List<object> m_Events = new List<object>();

        /// <summary>
        /// The handlers are registered before login and monitoring, so events those steps produce
        /// are recorded too. Seen with the default from of 0 can therefore match them.
        /// </summary>
        public CCallControlTests()
        {
            // Every handler is the same Record; Seen later tells the events apart by their type.
            IF.CallStatusServiceInitiatedEvent(Record); IF.CallStatusOriginatedEvent(Record); IF.CallStatusDeliveredEvent(Record);
            IF.CallStatusEstablishedEvent(Record); IF.CallStatusHeldEvent(Record); IF.CallStatusRetrievedEvent(Record);
            IF.CallStatusTransferredEvent(Record); IF.CallStatusConferencedEvent(Record); IF.CallStatusUnconferencedEvent(Record);
            IF.CallStatusDivertedEvent(Record); IF.CallStatusFailedEvent(Record); IF.CallStatusConnectionClearedEvent(Record);
            IF.CallInformationEvent_Event(Record); IF.CallBackMessageEvent_Event(Record); IF.ButtonPressEvent_Event(Record);
            IF.ConfGroupStatusEvent_Event(Record); IF.ConfGroupFlowStatusEvent_Event(Record); IF.MessageWaitingEvent_Event(Record);
            // Login must succeed before StartMonitor. A failed assertion here throws from the
            // constructor, so the test fails without running.
            Assert.Equal(CDataStrucMain.CALoginError.OK, Wait<CDataStrucPBXControl.CALogin>(f => IF.CALogin_Result(f.Invoke),
                () => IF.CALogin("101", "1234", CDataStrucMain.AppTitle.CA_Basic, "127.0.0.1", 33333)).enumLoginResult);
            foreach (string device in Devices)
            {
                // Only waits for each monitor result without checking it. The event assertions
                // later depend on all four devices being monitored.
                Wait<CDataStrucPBXControl.StartMonitor>(f => IF.StartMonitor_Result(f.Invoke), () => IF.StartMonitor(device));
            }
        }

        //! clears every call the test left, then logs out
        public void Dispose()
        {
            // Each device clears only its own connections, one device at a time. Clear waits for
            // ConnectionCleared, so no call left by this test is still live when the next one logs
            // in.
            foreach (string device in Devices)
            {
                // GetCallInfo also lists the other parties' connections
                // (HoldCallGetCallInfoRetrieveCall shows 102's connection in 101's info).
                CC.GetCallInfo info = Wait<CC.GetCallInfo>(f => IF.GetCallInfo_Result(f.Invoke), () => IF.GetCallInfo(device));
                // The deviceCallNo filter stops a device from clearing a connection that belongs
                // to someone else; that party's own turn in the loop clears it.
                foreach (CC.CallInfo call in info.listCallInfo.Where(c => c.deviceCallNo == device))
                {
                    Clear(device, call.CallID);
                }
            }
            // Logout runs after every clear has been confirmed.
            Wait<CDataStrucPBXControl.CALogout>(f => IF.CALogout_Result(f.Invoke), () => IF.CALogout(false));
        }

        /// <summary>
        /// Called for every recorded event.
        /// </summary>
        private void Record(object e)
        {
            // PulseAll wakes every Seen blocked in Monitor.Wait so it can rescan the list.
            lock (m_Events) { m_Events.Add(e); Monitor.PulseAll(m_Events); }
        }

        //! the first event of type T that matches (among those recorded from index from on), waiting for it
        private T Seen<T>(Func<T, bool> match, int from = 0) where T : class
        {
            // Gives a five-second deadline per lookup, counted from the call, not from the
            // request.
            DateTime end = DateTime.Now.AddSeconds(5);
            lock (m_Events)
            {
                T found;
                // Each pass rescans from index from and takes the earliest match, so an event
                // recorded before the request also satisfies the query. Monitor.Wait releases the
                // lock so Record can add events. Its 100 ms timeout makes the loop recheck the
                // deadline even if no pulse comes.
                while ((found = m_Events.Skip(from).OfType<T>().FirstOrDefault(match)) == null && DateTime.Now < end)
                {
                    Monitor.Wait(m_Events, 100);
                }
                // After the deadline this fails the test and names the event type that never
                // matched.
                Assert.True(found != null, "no matching " + typeof(T).Name);
                return found;
            }
        }

        private static string Call(string from, string to)
        {
            // Plain MakeCall with empty third and fourth arguments. Only the result's call ID is
            // returned; no event is awaited, so the call may still be ringing.
            return Wait<CC.MakeCall>(f => IF.MakeCall_Result(f.Invoke), () => IF.MakeCall(from, to, "", "")).CallID;
        }

        //! from calls to and to answers: the call ID
        private static string Talk(string from, string to)
        {
            string callID = Call(from, to);
            // The answer's result must carry the same call ID. Once Talk returns, both parties are
            // connected on that ID.
            Assert.Equal(callID, Wait<CC.AnswerCall>(f => IF.AnswerCall_Result(f.Invoke), () => IF.AnswerCall(to, callID)).CallID);
            return callID;
        }

        //! device leaves the call; waits for its ConnectionCleared (which lets the engine clear that call ID again)
        private void Clear(string device, string callID)
        {
            int from;
            // The event count is taken before the request. An earlier ConnectionCleared for the
            // same call and device, for example one from before a call ID was reused, then cannot
            // satisfy the wait below.
            lock (m_Events) { from = m_Events.Count; }
            // ClearConnection's result must echo the call ID it was given.
            Assert.Equal(callID, Wait<CC.ClearConnection>(f => IF.ClearConnection_Result(f.Invoke), () => IF.ClearConnection(device, 0, callID)).CallID);
            Seen<CS.ConnectionClearedEvent>(e => e.dropCallID == callID && e.releasingDevice == device, from);
        }

        [Fact]
        public void MakeCallAnswerCallClearConnection()
        {
            // This overload takes a RequestType first, and the result echoes it back.
            CC.MakeCall made = Wait<CC.MakeCall>(f => IF.MakeCall_Result(f.Invoke),
                () => IF.MakeCall(CDataStrucMain.RequestType.PickupCall, "101", "102", "", ""));
            string callID = made.CallID;
            Assert.Equal(CDataStrucMain.RequestType.PickupCall, made.requestType);
            // Device numbers follow the class comment's mapping: 101 is dev 1 and 102 is dev 2.
            Seen<CS.ServiceInitiatedEvent>(e => e.initiatedConnectCallID == callID && e.initiatingDevice == "101" && e.initiatedConnectDeviceNo == 1);
            Seen<CS.OriginatedEvent>(e => e.originConCallID == callID && e.subjectDeviceID == "101" && e.calledDevice == "102");
            Seen<CS.DeliveredEvent>(e => e.connectionCallID == callID && e.alertingDevice == "102" && e.callingDevice == "101" && e.connectionDeviceNo == 2);
            PE.CallInformationEvent information = Seen<PE.CallInformationEvent>(e => e.connectionCallID == callID);
            // The dialled number, the calling number and 101's calling name all come in one
            // CallInformationEvent.
            Assert.Equal(new object[] { "102", "101", "Reception" }, new object[] { information.deviceDiallingNumber, information.callingDiallingNumber, information.originatorCallingName });

            Assert.Equal(callID, Wait<CC.AnswerCall>(f => IF.AnswerCall_Result(f.Invoke), () => IF.AnswerCall("102", callID)).CallID);
            Seen<CS.EstablishedEvent>(e => e.establishConnectCallID == callID && e.answeringDevice == "102" && e.callingDevice == "101");

            int requestID = 0;
            // The out overload returns the request ID at once. The later result must name the same
            // ID, which ties the result to its request.
            CC.ClearConnection cleared = Wait<CC.ClearConnection>(f => IF.ClearConnection_Result(f.Invoke), () => IF.ClearConnection("102", 2, callID, out requestID));
            Assert.Equal(new object[] { callID, requestID }, new object[] { cleared.CallID, cleared.RequestID });
            Seen<CS.ConnectionClearedEvent>(e => e.dropCallID == callID && e.releasingDevice == "102" && e.dropDeviceNo == 2);

            // without a call ID of an off-hook call the overload makes a new call, as a normal request
            made = Wait<CC.MakeCall>(f => IF.MakeCall_Result(f.Invoke), () => IF.MakeCall("101", "", "103", "", ""));
            // The five-argument overload with a plain number as its second argument still reports
            // Normal.
            Assert.Equal(CDataStrucMain.RequestType.Normal, made.requestType);
            // The check made.CallID != callID makes the new call use a fresh ID rather than the
            // one just cleared.
            Seen<CS.DeliveredEvent>(e => e.connectionCallID == made.CallID && made.CallID != callID && e.alertingDevice == "103");
        }

        [Fact]
        public void HoldCallGetCallInfoRetrieveCall()
        {
            string callID = Talk("101", "102");
            int requestID = 0;
            // The reqId of HoldCall's result must equal the ID returned by the request.
            CC.HoldCall held = Wait<CC.HoldCall>(f => IF.HoldCall_Result(f.Invoke), () => IF.HoldCall("101", callID, out requestID));
            Assert.Equal(new object[] { callID, requestID }, new object[] { held.CallID, held.reqId });
            CS.HeldEvent heldEvent = Seen<CS.HeldEvent>(e => e.heldConnectionCallID == callID && e.holdingInfo == "101");
            // A plain hold reports HoldType.Normal, unlike the Consultation hold in
            // PrepareTransferTransferCall.
            Assert.Equal(CS.HoldType.Normal, heldEvent.enumHoldType);

            CC.GetCallInfo info = Wait<CC.GetCallInfo>(f => IF.GetCallInfo_Result(f.Invoke), () => IF.GetCallInfo("101"));
            // GetCallInfo for 101 reports each party's local state: 101 is Hold and 102 is still
            // Connected.
            Assert.Contains(info.listCallInfo, c => c.CallID == callID && c.deviceCallNo == "101" && c.localCallState == State.Hold);
            Assert.Contains(info.listCallInfo, c => c.CallID == callID && c.deviceCallNo == "102" && c.localCallState == State.Connected);

            Assert.Equal(Link, Wait<CC.RetrieveCall>(f => IF.RetrieveCall_Result(f.Invoke), () => IF.RetrieveCall("101", callID)).reqResult);
            // After retrieval, 101's local state is back to Connected.
            Seen<CS.RetrievedEvent>(e => e.retrieveConCallID == callID && e.retrievingDevice == "101" && e.localConnectionInfo == State.Connected);
        }

        [Fact]
        public void PrepareTransferTransferCall()
        {
            string heldCallID = Talk("101", "102");
            // PrepareTransfer holds the talking call and dials 103. Its CallID is the held call,
            // and initiatedCallInfo carries the new consultation call's ID.
            CC.PrepareTransfer prepared = Wait<CC.PrepareTransfer>(f => IF.PrepareTransfer_Result(f.Invoke), () => IF.PrepareTransfer("101", heldCallID, "103"));
            string consultCallID = prepared.initiatedCallInfo;
            Assert.Equal(heldCallID, prepared.CallID);
            // A hold made by PrepareTransfer is reported as Consultation.
            Seen<CS.HeldEvent>(e => e.heldConnectionCallID == heldCallID && e.enumHoldType == CS.HoldType.Consultation);
            Seen<CS.DeliveredEvent>(e => e.connectionCallID == consultCallID && e.alertingDevice == "103");
            Wait<CC.AnswerCall>(f => IF.AnswerCall_Result(f.Invoke), () => IF.AnswerCall("103", consultCallID));

            // TransferCall names both calls by the device holding each one; here that is 101 for
            // both.
            CC.TransferCall transferred = Wait<CC.TransferCall>(f => IF.TransferCall_Result(f.Invoke), () => IF.TransferCall("101", heldCallID, "101", consultCallID));
            // The transferred call continues under the consultation call's ID, with 103 (dev 3) as
            // the transferred number.
            Assert.Equal(new object[] { consultCallID, "103", 3 }, new object[] { transferred.CallID, transferred.transferredCallNo, transferred.transferredDeviceNo });
            CS.TransferredEvent moved = Seen<CS.TransferredEvent>(e => e.primaryOldCallID == heldCallID && e.secondaryOldCallID == consultCallID);
            // After the transfer, 102 and 103 are the endpoints under the consultation ID, and 101
            // has left.
            Assert.Equal(new object[] { "101", "103", consultCallID, "102", "103" }, new object[] { moved.transferingDevice, moved.transferToDevice,
                moved.transferConnections.newConnectCallID1, moved.transferConnections.endpointNumber1, moved.transferConnections.endpointNumber2 });
        }

        [Fact]
        public void PrepareConferenceSplitCallConferenceCallUnconference()
        {
            string firstCallID = Talk("101", "102");
            // PrepareConference returns the same two IDs as PrepareTransfer: the first call, and
            // the new call in initiatedCallInfo.
            CC.PrepareConference prepared = Wait<CC.PrepareConference>(f => IF.PrepareConference_Result(f.Invoke), () => IF.PrepareConference("101", firstCallID, "103"));
            string secondCallID = prepared.initiatedCallInfo;
            Assert.Equal(firstCallID, prepared.CallID);
            Wait<CC.AnswerCall>(f => IF.AnswerCall_Result(f.Invoke), () => IF.AnswerCall("103", secondCallID));

            // SplitCall swaps the active call. The second call is held and the first is retrieved,
            // and both events are checked below.
            Assert.Equal(Link, Wait<CC.SplitCall>(f => IF.SplitCall_Result(f.Invoke), () => IF.SplitCall("101", firstCallID, "101", secondCallID)).reqResult);
            Seen<CS.HeldEvent>(e => e.heldConnectionCallID == secondCallID && e.holdingInfo == "101");
            Seen<CS.RetrievedEvent>(e => e.retrieveConCallID == firstCallID && e.retrievingDevice == "101");
            // This swaps back, so the second call is active and the first is on hold before
            // ConferenceCall. Its result is not checked.
            Wait<CC.SplitCall>(f => IF.SplitCall_Result(f.Invoke), () => IF.SplitCall("101", secondCallID, "101", firstCallID));

            CC.ConferenceCall conference = Wait<CC.ConferenceCall>(f => IF.ConferenceCall_Result(f.Invoke), () => IF.ConferenceCall("101", firstCallID, "101", secondCallID));
            // The conference takes the second call's ID, and 101 is reported as the originator.
            Assert.Equal(new object[] { secondCallID, "101" }, new object[] { conference.conferenceCallID, conference.orgCallNumber });
            CS.ConferencedEvent conferenced = Seen<CS.ConferencedEvent>(e => e.ConferenceCallID == secondCallID && e.primaryOldCallID == firstCallID);
            // The count is 3 only if 101, 102 and 103 each appear among the three endpoint
            // numbers, whatever their order.
            Assert.Equal(new object[] { secondCallID, "101", 3 }, new object[] { conferenced.secondaryOldCallID, conferenced.conferencingDevice,
                new[] { "101", "102", "103" }.Count(n => new[] { conferenced.conferenceConnections.endpointDeviceDiallingNo1,
                    conferenced.conferenceConnections.endpointDeviceDiallingNo2, conferenced.conferenceConnections.endpointDeviceDiallingNo3 }.Contains(n)) });

            // the conferencing device splits the conference back into the calls it joined
            Assert.Equal(Link, Wait<CC.SplitCall>(f => IF.SplitCall_Result(f.Invoke), () => IF.SplitCall("101", firstCallID, "101", secondCallID)).reqResult);
            // Unconference reports the first call as primary and the second as secondary.
            CS.UnconferencedEvent split = Seen<CS.UnconferencedEvent>(e => e.primaryCallID == firstCallID && e.secondaryCallID == secondCallID);
            // After the split, 101's first call is on hold and its second is connected again.
            Assert.Equal(new object[] { "101", State.Hold, State.Connected }, new object[] { split.unconferenceDevice, split.primaryConnectionInfo, split.secondaryConnectionInfo });
        }

        [Fact]
        public void DialDigits()
        {
            string callID = Talk("101", "102");
            // The DialDigits result echoes the call ID the digits were sent on.
            Assert.Equal(callID, Wait<CC.DialDigits>(f => IF.DialDigits_Result(f.Invoke), () => IF.DialDigits("101", callID, "123")).CallID);
        }

        [Fact]
        public void SendDTMF()
        {
            string callID = Talk("101", "102");
            // Without a request type the result reports Normal. With DTMFButton passed in, that
            // type is echoed back.
            Assert.Equal(CDataStrucMain.RequestType.Normal, Wait<CC.SendDTMF>(f => IF.SendDTMF_Result(f.Invoke), () => IF.SendDTMF("101", 1, callID, "5")).requestType);
            Assert.Equal(CDataStrucMain.RequestType.DTMFButton, Wait<CC.SendDTMF>(f => IF.SendDTMF_Result(f.Invoke),
                () => IF.SendDTMF("101", 1, callID, "#", CDataStrucMain.RequestType.DTMFButton)).requestType);
        }

        [Fact]
        public void SendFlash()
        {
            string callID = Talk("101", "102");
            // SendFlash, TollChange, DoorOpen and TwoWayRec only check the reqResult of an
            // established call; no event is awaited.
            Assert.Equal(Link, Wait<CC.SendFlash>(f => IF.SendFlash_Result(f.Invoke), () => IF.SendFlash("101", callID)).reqResult);
        }

        [Fact]
        public void TollChange()
        {
            string callID = Talk("101", "102");
            Assert.Equal(Link, Wait<CC.TollChange>(f => IF.TollChange_Result(f.Invoke), () => IF.TollChange("101", callID, 1)).reqResult);
        }

        [Fact]
        public void DoorOpen()
        {
            string callID = Talk("101", "102");
            Assert.Equal(Link, Wait<CC.DoorOpen>(f => IF.DoorOpen_Result(f.Invoke), () => IF.DoorOpen("101", callID)).reqResult);
        }

        [Fact]
        public void TwoWayRec()
        {
            string callID = Talk("101", "102");
            Assert.Equal(Link, Wait<CC.TwoWayRec>(f => IF.TwoWayRec_Result(f.Invoke), () => IF.TwoWayRec("101", callID, "500")).reqResult);
        }

        [Fact]
        public void LeaveMessageWaitingThenDeleteMessageWaiting()
        {
            string callID = Talk("101", "102");
            // The target comes from the call: 101's call with 102 gives 102 as tergetCallNo.
            Assert.Equal("102", Wait<CC.LeaveMessageWaiting>(f => IF.LeaveMessageWaiting_Result(f.Invoke), () => IF.LeaveMessageWaiting("101", callID)).tergetCallNo);
            // messageWaitingOnFlg is true when the message is left and false after it is deleted
            // below, with the same pair of numbers both times.
            Seen<PE.MessageWaitingEvent>(e => e.targetCallNo == "102" && e.deviceForMessageCallNo == "101" && e.messageWaitingOnFlg);
            Assert.Equal(Link, Wait<CC.DeleteMessageWaiting>(f => IF.DeleteMessageWaiting_Result(f.Invoke), () => IF.DeleteMessageWaiting("101", "102")).reqResult);
            Seen<PE.MessageWaitingEvent>(e => e.targetCallNo == "102" && e.deviceForMessageCallNo == "101" && !e.messageWaitingOnFlg);
        }

        [Fact]
        public void TransferToVM()
        {
            string callID = Talk("101", "102");
            // The result echoes the call ID and the third argument as transferredCallNo.
            CC.TransferToVM voiceMail = Wait<CC.TransferToVM>(f => IF.TransferToVM_Result(f.Invoke), () => IF.TransferToVM("101", callID, "500", "5001"));
            Assert.Equal(new object[] { callID, "500" }, new object[] { voiceMail.CallID, voiceMail.transferredCallNo });
            // The transfer is reported as an ordinary TransferredEvent whose target is the third
            // argument.
            Seen<CS.TransferredEvent>(e => e.primaryOldCallID == callID && e.transferingDevice == "101" && e.transferToDevice == "500");
        }

        //! 102 talks to 103 and 101 calls 102: the ID of 101's call, failed as busy
        private string BusyCall()
        {
            // 102 is left talking to 103 so that it is busy. Dispose later clears both
            // connections.
            Talk("102", "103");
            string callID = Call("101", "102");
            // The returned ID is 101's failed call, on which CallWaiting and CallBack act.
            Assert.Equal(CS.EventCause.EventCause_busy, Seen<CS.FailedEvent>(e => e.failedConnectCallID == callID && e.faillingDevice == "102").eventCause);
            return callID;
        }

        [Fact]
        public void CallWaiting()
        {
            string callID = BusyCall();
            Assert.Equal(Link, Wait<CC.CallWaiting>(f => IF.CallWaiting_Result(f.Invoke), () => IF.CallWaiting("101", callID)).reqResult);
        }

        [Fact]
        public void CallBack()
        {
            string callID = BusyCall();
            // CallBack reports the busy party, 102, as its target.
            Assert.Equal("102", Wait<CC.CallBack>(f => IF.CallBack_Result(f.Invoke), () => IF.CallBack("101", callID)).targetCallNumber);
            // The PBX confirms with a CallBackMessageEvent that has callBackSetFlg set.
            Assert.True(Seen<PE.CallBackMessageEvent>(e => e.targetCallNo == "102" && e.originatingCallNo == "101").callBackSetFlg);
        }

        [Fact]
        public void CallBackInvoke()
        {
            // Without an earlier call there is no call ID to match. The DeliveredEvent is
            // therefore found by its calling and alerting devices only.
            Assert.Equal(Link, Wait<CC.CallBackInvoke>(f => IF.CallBackInvoke_Result(f.Invoke), () => IF.CallBackInvoke("101", "102", 0)).reqResult);
            Seen<CS.DeliveredEvent>(e => e.alertingDevice == "102" && e.callingDevice == "101");
        }

        [Fact]
        public void DNDOverride()
        {
            // This turns internal DND on or off for 102. External forwarding stays NoData.
            Func<bool, CDataStrucPBXControl.SetFwdDnd> dnd = on => Wait<CDataStrucPBXControl.SetFwdDnd>(f => IF.SetFwdDnd_Result(f.Invoke),
                () => IF.SetFwdDnd("102", CDataStrucMain.IntFwdDNDType.DNDInt, "", on, CDataStrucMain.ExtFwdDNDType.NoData, "", false) > 0);
            // DND is switched on before the try, so the finally only ever has to switch it off.
            dnd(true);
            try
            {
                string callID = Call("101", "102");
                // With DND on, 101's call fails with the doNotDisturb cause. DNDOverride then
                // delivers the same call ID to 102.
                Seen<CS.FailedEvent>(e => e.failedConnectCallID == callID && e.eventCause == CS.EventCause.PbxEventCause_doNotDisturb);
                Assert.Equal(Link, Wait<CC.DNDOverride>(f => IF.DNDOverride_Result(f.Invoke), () => IF.DNDOverride("101", callID)).reqResult);
                Seen<CS.DeliveredEvent>(e => e.connectionCallID == callID && e.alertingDevice == "102");
            }
            finally
            {
                // DND is cleared even when an assertion fails, so later tests can ring 102.
                dnd(false);
            }
        }

        [Fact]
        public void ListenIn()
        {
            string callID = Talk("102", "103");
            // Listening in on 102 finds its call with 103 and reports it as intrudeCallID.
            CC.ListenIn listenIn = Wait<CC.ListenIn>(f => IF.ListenIn_Result(f.Invoke), () => IF.ListenIn("101", false, "102", ""));
            Assert.Equal(new object[] { callID, "101" }, new object[] { listenIn.intrudeCallID, listenIn.orgCallNumber });
            // 101 joins as an answering device with the Pbxintrude cause.
            Seen<CS.EstablishedEvent>(e => e.establishConnectCallID == callID && e.answeringDevice == "101" && e.eventCause == CS.EventCause.Pbxintrude);
        }

        [Fact]
        public void BusyOverride()
        {
            string callID = Talk("102", "103");
            // The override names 103, the other party, yet the result carries the same 102–103
            // call ID.
            CC.BusyOverride busyOverride = Wait<CC.BusyOverride>(f => IF.BusyOverride_Result(f.Invoke), () => IF.BusyOverride("101", false, "103", ""));
            Assert.Equal(new object[] { callID, "101" }, new object[] { busyOverride.intrudeCallID, busyOverride.orgCallNumber });
        }

        [Fact]
        public void TakeOver()
        {
            string callID = Talk("102", "103");
            // TakeOver of 102 reports the 102–103 call ID. 102's ConnectionCleared shows it has
            // left the call.
            CC.TakeOver takeOver = Wait<CC.TakeOver>(f => IF.TakeOver_Result(f.Invoke), () => IF.TakeOver("101", false, "102", ""));
            Assert.Equal(new object[] { callID, "101" }, new object[] { takeOver.callID, takeOver.orgCallNumber });
            Seen<CS.ConnectionClearedEvent>(e => e.dropCallID == callID && e.releasingDevice == "102");
        }

        [Fact]
        public void CallPickup()
        {
            string callID = Call("101", "102");
            // 103 picks up the call while it is still ringing at 102; it was never answered.
            Assert.Equal(Link, Wait<CC.CallPickup>(f => IF.CallPickup_Result(f.Invoke), () => IF.CallPickup("102", callID, "103")).reqResult);
            CS.DivertedEvent picked = Seen<CS.DivertedEvent>(e => e.connectCallID == callID && e.divertingDevice == "102");
            // The DivertedEvent keeps 102 (dev 2) as the connection that was diverted and gives
            // 103 as the new destination.
            Assert.Equal(new object[] { "103", "102", 2 }, new object[] { picked.newDestination, picked.connectDiallingNumber, picked.connectDeviceNo });
            Seen<CS.EstablishedEvent>(e => e.establishConnectCallID == callID && e.answeringDevice == "103");
        }

        [Fact]
        public void ParkCall()
        {
            string callID = Talk("101", "102");
            // A park number of 0 leaves the choice to the PBX. The test expects it to pick 951.
            Assert.Equal(Link, Wait<CC.ParkCall>(f => IF.ParkCall_Result(f.Invoke), () => IF.ParkCall("102", callID, 0)).reqResult);
            Assert.Equal(951, Seen<CS.DivertedEvent>(e => e.connectCallID == callID && e.divertingDevice == "102").parkedDevNo);
        }

        [Fact]
        public void ParkRetrieve()
        {
            string callID = Talk("101", "102");
            // This parks at 951 explicitly. ParkRetrieve then names that number and the parked
            // call ID.
            Wait<CC.ParkCall>(f => IF.ParkCall_Result(f.Invoke), () => IF.ParkCall("102", callID, 951));
            Assert.Equal(Link, Wait<CC.ParkRetrieve>(f => IF.ParkRetrieve_Result(f.Invoke), () => IF.ParkRetrieve(951, callID, "103")).reqResult);
            Seen<CS.EstablishedEvent>(e => e.establishConnectCallID == callID && e.answeringDevice == "103");
        }

        [Fact]
        public void RedirectCall()
        {
            // 201 calls 103, and 103 redirects the still-ringing call to 101.
            string callID = Call("201", "103");
            Assert.Equal(Link, Wait<CC.RedirectCall>(f => IF.RedirectCall_Result(f.Invoke), () => IF.RedirectCall("103", "101", false, callID)).reqResult);
            Assert.Equal("101", Seen<CS.DivertedEvent>(e => e.connectCallID == callID && e.divertingDevice == "103").newDestination);
            // After the redirect, the call keeps its ID and its original caller, 201.
            Seen<CS.DeliveredEvent>(e => e.connectionCallID == callID && e.alertingDevice == "101" && e.callingDevice == "201");
        }

        [Fact]
        public void ButtonPress()
        {
            Assert.Equal(Link, Wait<CC.ButtonPress>(f => IF.ButtonPress_Result(f.Invoke), () => IF.ButtonPress("101", 3)).reqResult);
            // The ButtonPressEvent repeats the extension and button number of the request.
            Seen<PE.ButtonPressEvent>(e => e.extensionNo == "101" && e.button == 3);
        }

        [Fact]
        public void SetConfGroupFlowStatusAndTheConferenceGroupEvents()
        {
            // Reads conference group 1's attendee list. Single asserts it has exactly one
            // attendee.
            Func<CDataStructGetListMember.ConfGroupAttendee> attendee = () => Wait<CDataStructGetListMember.GetConfGroupAttendeeListResult>(
                f => IF.GetConfGroupAttendeeList_Result(f.Invoke), () => IF.GetConfGroupAttendeeList(1)).ConfGroupAttendeeList.Single();
            // The group number 701 is not one of Devices, so its monitor is started here and
            // stopped in the finally.
            Wait<PBXEventArgs>(f => IF.StartConfGroupMonitor_Result(f.Invoke), () => IF.StartConfGroupMonitor("701"));
            try
            {
                string callID = Call("101", "701");
                // No AnswerCall is sent; 701 answers on its own, and the group turns Occupied.
                Seen<CS.EstablishedEvent>(e => e.establishConnectCallID == callID && e.answeringDevice == "701");
                Seen<PE.ConfGroupStatusEvent>(e => e.GroupNo == 1 && e.Status == CDataStrucMain.ConfGroupStatus.Occupied);
                CDataStructGetListMember.ConfGroupAttendee attending = attendee();
                Assert.Equal(new object[] { "101", callID }, new object[] { attending.DialingNumber, attending.CallID });
                // SetConfGroupFlowStatus reports its result as a bare PBXEventArgs.
                PBXEventArgs flow = Wait<PBXEventArgs>(f => IF.SetConfGroupFlowStatus_Result(f.Invoke), () => IF.SetConfGroupFlowStatus(1, callID, CDataStrucMain.ConfFlowStatus.Hold));
                Assert.Equal(Link, flow.reqResult);
                Assert.NotEqual(0, flow.reqId);                                // the answer names its request
                Seen<PE.ConfGroupFlowStatusEvent>(e => e.groupNo == 1 && e.callID == callID && e.deviceNumber == "701" && e.flowStatus == CDataStrucMain.ConfFlowStatus.Hold);
                // The new Hold flow status also shows in a fresh attendee list.
                Assert.Equal(CDataStrucMain.ConfFlowStatus.Hold, attendee().confFlowStatus);
                // Clearing 101's call frees the group, and group 1 reports Free.
                Clear("101", callID);
                Seen<PE.ConfGroupStatusEvent>(e => e.GroupNo == 1 && e.Status == CDataStrucMain.ConfGroupStatus.Free);
            }
            finally
            {
                // The group monitor is stopped even when an assertion fails.
                Wait<PBXEventArgs>(f => IF.StopConfGroupMonitor_Result(f.Invoke), () => IF.StopConfGroupMonitor("701"));
            }
        }

        // ---- rules the jobs rest on ----

        [Fact]
        public void EachResultCarriesTheCallIDOfItsOwnRequest()
        {
            // The two calls share no party, so each hold below acts on its own call.
            string first = Talk("101", "102"), second = Talk("103", "201");
            int firstID = 0, secondID = 0;
            // Both holds are sent before either result arrives. Collect gathers two results.
            List<CC.HoldCall> held = Collect<CC.HoldCall>(f => IF.HoldCall_Result(f.Invoke), 2, () =>
            {
                Assert.True(IF.HoldCall("101", first, out firstID));
                Assert.True(IF.HoldCall("103", second, out secondID));
            });
            Assert.Equal(2, held.Count);
            // Matching on both the request ID and the call ID shows that the two pending results
            // were not swapped.
            Assert.Contains(held, h => h.reqId == firstID && h.CallID == first);
            Assert.Contains(held, h => h.reqId == secondID && h.CallID == second);
        }

        [Fact]
        public void ASecondClearOfACallBeingClearedIsNotSent()
        {
            string callID = Talk("101", "102");
            bool again = false;
            // asked again before the PBX reports the call cleared; sent, the PBX would refuse it at once (the call is gone)
            Wait<CC.ClearConnection>(f => IF.ClearConnection_Result(r => { again = IF.ClearConnection("102", 0, callID); f(r); }), () => IF.ClearConnection("101", 0, callID));
            Assert.True(again);
        }

        [Fact]
        public void RefusedRequestFailsWithItsCallID()
        {
            // The call is only ringing at 102, so 102 has nothing to hold.
            string callID = Call("101", "102");
            CC.HoldCall refused = Wait<CC.HoldCall>(f => IF.HoldCall_Result(f.Invoke), () => IF.HoldCall("102", callID));
            // The PBX refuses the hold, and the failed result still carries the call ID it was
            // asked about.
            Assert.Equal(new object[] { CDataStrucMain.RequestCommonResult.RequestFail, callID }, new object[] { refused.reqResult, refused.CallID });
        }

        [Fact]
        public void RequestOnAnUnknownCallIsRefusedAtOnceAndLeavesNoRequestID()
        {
            // Counts the request IDs awaiting a result before the calls.
            int pending = CRequestIdController.HtReqIdCollection.Count;
            // A call ID the engine does not know is refused synchronously with false.
            Assert.False(IF.AnswerCall("102", "no such call"));
            Assert.False(IF.ClearConnection("102", 0, "no such call either", out int requestID));
            // The count is unchanged, so neither refusal registered a request ID. xUnit runs the
            // tests of one class one after another, so no other test changes the count meanwhile.
            Assert.Equal(pending, CRequestIdController.HtReqIdCollection.Count);
        }
    }
}
