// Stand-in for the vendor library KXCstaAPI (class KXCstaAPILibrary), which talks to the PBX / CA server and is not rebuilt.
// Instead of a link to a PBX it keeps an in-process PBX: its data comes from KXCstaPBX.xml (beside the assembly),
// its run-time state (CA sessions, monitored devices, calls, values set by Set* requests) lives in memory.
// This file is the core: the three callbacks, the one worker thread that delivers every answer after the request
// returned, the answer helpers (Reply / Result / Link / Refuse / Event), the configuration readers and the state.
// The requests themselves are in the partial files KXCstaAPILibrary.<Area>.cs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using ClientEngine.DataStructure;

// the tests raise the PBX's own events (LAN disconnected, alarms, restarts, ...) through KXCstaAPILibrary.Simulate
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ClientEngine.Tests")]

namespace KXCstaAPI
{
    public static partial class KXCstaAPILibrary
    {
        #region Callbacks
        public delegate void EVENTCALLBACK(EventType eventType, CClsAbstractEvent clsAbsEvent);
        public delegate void LINKEDREPLYCALLBACK(int requestID, ReplyType replyType, CClsAbstractReply clsAbsReply);
        public delegate void RESULTCALLBACK(int requestID, ResultType resultType, CClsAbstractResult clsAbsResult);

        private static EVENTCALLBACK m_EventCallBack;
        private static LINKEDREPLYCALLBACK m_LinkedReplyCallBack;
        private static RESULTCALLBACK m_ResultCallBack;

        public static void SetEventCallBack(EVENTCALLBACK eventCallBack)
        {
            lock (m_Lock)
            {
                m_EventCallBack = eventCallBack;
            }
        }

        public static void SetLinkedReplyCallBack(LINKEDREPLYCALLBACK linkedReplyCallBack)
        {
            lock (m_Lock)
            {
                m_LinkedReplyCallBack = linkedReplyCallBack;
            }
        }

        public static void SetResultCallBack(RESULTCALLBACK resultCallBack)
        {
            lock (m_Lock)
            {
                m_ResultCallBack = resultCallBack;
            }
        }
        #endregion

        #region Worker thread
        // Guards the PBX state and the answer queue. Every request function runs under it, and the worker takes it
        // before it hands out an answer, so an answer never reaches the engine before its request has returned.
        private static readonly object m_Lock = new object();
        private static readonly Queue<Action> m_Answers = new Queue<Action>();
        private static Thread m_Worker;

        private static void Post(Action answer)
        {
            lock (m_Lock)
            {
                m_Answers.Enqueue(answer);
                if (m_Worker == null)
                {
                    m_Worker = new Thread(DeliverAnswers);
                    m_Worker.IsBackground = true;
                    m_Worker.Name = "KXCstaAPI stand-in";
                    m_Worker.Start();
                }
                Monitor.Pulse(m_Lock);
            }
        }

        private static void DeliverAnswers()
        {
            while (true)
            {
                Action answer;
                lock (m_Lock)
                {
                    while (m_Answers.Count == 0)
                    {
                        Monitor.Wait(m_Lock);
                    }
                    answer = m_Answers.Dequeue();
                }
                // the callbacks run outside the lock: they may send the next request
                try
                {
                    answer();
                }
                catch (Exception e) when (!(e is ThreadAbortException))
                {
                    Console.Error.WriteLine("[KXCstaAPI stand-in] a callback failed: " + e);
                }
            }
        }
        #endregion

        #region Answer helpers
        // UniversalFailure.universalFailureType (the engine reads 1 together with OperationErrorType 0x1f)
        private const int FailureOperation = 0;
        private const int FailureSecurity = 1;
        // UniversalFailure.OperationErrorType: the engine reads 0x1f (with FailureSecurity: the new password does not
        // meet the conditions) and 50 (service not supported); the others are this stand-in's own numbering
        private const int OperationGeneric = 1;
        private const int OperationInvalidState = 2;
        private const int OperationWrongPassword = 3;
        private const int OperationPasswordCondition = 0x1f;

        // answer a Get* request later by its linked reply
        private static ErrorCode Reply(int reqId, ReplyType replyType, CClsAbstractReply reply)
        {
            Post(delegate
            {
                LINKEDREPLYCALLBACK callBack = m_LinkedReplyCallBack;
                if (callBack != null)
                {
                    callBack(reqId, replyType, reply);
                }
            });
            return ErrorCode.OK;
        }

        // answer a request later by its result
        private static ErrorCode Result(int reqId, ResultType resultType, CClsAbstractResult result)
        {
            Post(delegate
            {
                RESULTCALLBACK callBack = m_ResultCallBack;
                if (callBack != null)
                {
                    callBack(reqId, resultType, result);
                }
            });
            return ErrorCode.OK;
        }

        // positive acknowledgement of a Set* / control request
        private static ErrorCode Link(int reqId)
        {
            return Result(reqId, ResultType.LinkResult, null);
        }

        // the PBX took the request but refuses it: ErrorResult with a UniversalFailure
        private static ErrorCode Refuse(int reqId, int failureType, int operationError)
        {
            UniversalFailure failure = new UniversalFailure();
            failure.universalFailureType = failureType;
            failure.OperationErrorType = operationError;
            return Result(reqId, ResultType.ErrorResult, failure);
        }

        // unsolicited event, delivered after the answers posted before it
        private static void Event(EventType eventType, CClsAbstractEvent clsAbsEvent)
        {
            Post(delegate
            {
                EVENTCALLBACK callBack = m_EventCallBack;
                if (callBack != null)
                {
                    callBack(eventType, clsAbsEvent);
                }
            });
        }

        // answers a Get* list request when check passed: every element on path (below the root) is handed to add, which
        // puts its entry into the reply's list; then the reply
        private static ErrorCode ReplyEach(ErrorCode check, int reqId, ReplyType replyType, CClsAbstractReply reply, string path, Action<XmlElement> add)
        {
            if (check != ErrorCode.OK)
            {
                return check;
            }
            foreach (XmlElement item in Items(path))
            {
                add(item);
            }
            return Reply(reqId, replyType, reply);
        }

        // answers a Get* request about one extension when check passed: the reply replyOf makes of its element
        private static ErrorCode ReplyAbout(ErrorCode check, string number, int reqId, ReplyType replyType, Func<XmlElement, CClsAbstractReply> replyOf)
        {
            if (check != ErrorCode.OK)
            {
                return check;
            }
            return Reply(reqId, replyType, replyOf(Extension(number)));
        }

        // an event the PBX raises on its own, not caused by any request (LAN disconnected, alarm, restart, ...); for tests
        internal static void Simulate(EventType eventType, CClsAbstractEvent clsAbsEvent)
        {
            Event(eventType, clsAbsEvent);
        }
        #endregion

        #region Configuration (KXCstaPBX.xml)
        private const string PbxFileName = "KXCstaPBX.xml";
        private static XmlDocument m_PbxData;

        // root element of the PBX data; loaded on first use, Set* requests change this copy only
        private static XmlElement Pbx
        {
            get
            {
                lock (m_Lock)
                {
                    if (m_PbxData == null)
                    {
                        string folder = AppDomain.CurrentDomain.BaseDirectory;
                        XmlDocument data = new XmlDocument();
                        data.Load(Path.Combine(folder, PbxFileName));
                        m_PbxData = data;
                    }
                    return m_PbxData.DocumentElement;
                }
            }
        }

        // first element on a path below the root ("Extensions/Extension"), or null
        private static XmlElement Item(string path)
        {
            return Pbx.SelectSingleNode(path) as XmlElement;
        }

        // all elements on a path below the root (or below parent)
        private static List<XmlElement> Items(string path)
        {
            return Items(Pbx, path);
        }

        private static List<XmlElement> Items(XmlElement parent, string path)
        {
            List<XmlElement> items = new List<XmlElement>();
            foreach (XmlNode node in parent.SelectNodes(path))
            {
                if (node is XmlElement)
                {
                    items.Add((XmlElement)node);
                }
            }
            return items;
        }

        // element on a path whose attribute has the given value (compared as text), or null
        private static XmlElement ItemBy(string path, string attribute, string value)
        {
            foreach (XmlElement item in Items(path))
            {
                if (item.GetAttribute(attribute) == value)
                {
                    return item;
                }
            }
            return null;
        }

        private static XmlElement ItemBy(string path, string attribute, int value)
        {
            return ItemBy(path, attribute, value.ToString(CultureInfo.InvariantCulture));
        }

        // configured extension by dial number, or null
        private static XmlElement Extension(string number)
        {
            if (String.IsNullOrEmpty(number))
            {
                return null;
            }
            return ItemBy("Extensions/Extension", "number", number);
        }

        private static string Str(XmlElement item, string attribute)
        {
            return item.GetAttribute(attribute);
        }

        private static int Int(XmlElement item, string attribute)
        {
            int value;
            Int32.TryParse(item.GetAttribute(attribute), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
            return value;
        }

        private static bool Bool(XmlElement item, string attribute)
        {
            return item.GetAttribute(attribute) == "true";
        }

        // enum value by member name or number; the default value when absent
        private static T EnumOf<T>(XmlElement item, string attribute)
        {
            string text = item.GetAttribute(attribute);
            if (text.Length == 0)
            {
                return default(T);
            }
            return (T)System.Enum.Parse(typeof(T), text);
        }

        // store a value into the in-memory data
        private static void Put(XmlElement item, string attribute, object value)
        {
            item.SetAttribute(attribute, Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        // child element of that name; created when missing
        private static XmlElement ChildOf(XmlElement parent, string name)
        {
            XmlElement child = parent[name];
            if (child == null)
            {
                child = parent.OwnerDocument.CreateElement(name);
                parent.AppendChild(child);
            }
            return child;
        }

        private static XmlElement AddChild(XmlElement parent, string name)
        {
            XmlElement child = parent.OwnerDocument.CreateElement(name);
            parent.AppendChild(child);
            return child;
        }

        private static TimeInfo TimeOf(DateTime time)
        {
            TimeInfo info = new TimeInfo();
            info.year = (short)time.Year;
            info.month = (short)time.Month;
            info.day = (short)time.Day;
            info.hour = (short)time.Hour;
            info.minute = (short)time.Minute;
            info.second = (short)time.Second;
            info.millisec = (short)time.Millisecond;
            info.mindiff = (short)TimeZoneInfo.Local.GetUtcOffset(time).TotalMinutes;
            return info;
        }
        #endregion

        #region State: CA sessions, monitored devices
        // association CALogin opens (CAServerLogin names its own)
        private const int OwnAssociation = CDataStrucServerInfor.serverType.ownServer;

        private class CStubSession
        {
            public int AscId;
            public string Extension;
        }

        private static readonly Dictionary<int, CStubSession> m_Sessions = new Dictionary<int, CStubSession>();
        private static readonly List<string> m_MonitoredDevices = new List<string>();
        private static bool m_ExtraTimeOut;

        private static bool IsLoggedIn
        {
            get { return m_Sessions.Count > 0; }
        }

        private static CStubSession Session(int ascId)
        {
            CStubSession session;
            m_Sessions.TryGetValue(ascId, out session);
            return session;
        }

        // a request on an association needs its session: ErrorCode.OK or NotLoggedIn
        private static ErrorCode CheckSession(int ascId)
        {
            return Session(ascId) != null ? ErrorCode.OK : ErrorCode.NotLoggedIn;
        }

        // a request about a device needs a session and a configured extension: ErrorCode.OK or the error
        private static ErrorCode CheckExtension(int ascId, string number)
        {
            if (Session(ascId) == null)
            {
                return ErrorCode.NotLoggedIn;
            }
            return Extension(number) != null ? ErrorCode.OK : ErrorCode.NoSuchDevice;
        }

        // the same for a request that names no association: any CA session will do
        private static ErrorCode CheckExtension(string number)
        {
            if (!IsLoggedIn)
            {
                return ErrorCode.NotLoggedIn;
            }
            return Extension(number) != null ? ErrorCode.OK : ErrorCode.NoSuchDevice;
        }

        // CA type the PBX reports for an extension: only the Basic editions log in here
        private static CDataStrucMain.ExtensionStatus CaTypeOf(string extension)
        {
            foreach (CStubSession session in m_Sessions.Values)
            {
                if (session.Extension == extension)
                {
                    return CDataStrucMain.ExtensionStatus.basic;
                }
            }
            return CDataStrucMain.ExtensionStatus.logout;
        }

        // checks a CA login: the login result code, or null when the extension is not configured
        private static CDataStrucMain.CALoginError? CheckLogin(string extension, string password)
        {
            XmlElement ext = Extension(extension);
            if (ext == null)
            {
                return null;
            }
            if (Str(ext, "password").Length == 0)
            {
                return CDataStrucMain.CALoginError.Password_notAssigned;
            }
            if (Str(ext, "password") != password)
            {
                return CDataStrucMain.CALoginError.Invalid_password;
            }
            return CDataStrucMain.CALoginError.OK;
        }

        private static void RaiseCALoginState(string extension, int ascId)
        {
            CALoginStateEvent loginState = new CALoginStateEvent();
            loginState.extensionNo = extension;
            loginState.caType = CaTypeOf(extension);
            loginState.ascId = ascId;
            Event(EventType.CALoginStateEvent, loginState);
        }
        #endregion

        #region State: calls
        private class CStubParty
        {
            public string Number;
            public int DeviceNo;
            public CDataStrucMain.LocalConnectionState State;
            public CDataStrucCallStatusEvent.HoldType HoldType;
        }

        private class CStubCall
        {
            public string CallID;
            public string Calling;
            public string Called;
            public int CallingDeviceNo;
            public int CalledDeviceNo;
            public readonly List<CStubParty> Parties = new List<CStubParty>();
        }

        private static readonly Dictionary<string, CStubCall> m_Calls = new Dictionary<string, CStubCall>();
        private static int m_LastCallID;

        private static string NewCallID()
        {
            m_LastCallID++;
            return m_LastCallID.ToString(CultureInfo.InvariantCulture);
        }

        private static CStubCall CallOf(string callID)
        {
            CStubCall call = null;
            if (callID != null)
            {
                m_Calls.TryGetValue(callID, out call);
            }
            return call;
        }

        private static CStubParty PartyOf(CStubCall call, string number)
        {
            foreach (CStubParty party in call.Parties)
            {
                if (party.Number == number)
                {
                    return party;
                }
            }
            return null;
        }

        // the other parties of a call
        private static List<CStubParty> OthersOf(CStubCall call, CStubParty party)
        {
            List<CStubParty> others = new List<CStubParty>();
            foreach (CStubParty other in call.Parties)
            {
                if (other != party)
                {
                    others.Add(other);
                }
            }
            return others;
        }

        // the calls a device is a party of
        private static List<CStubCall> CallsOf(string number)
        {
            List<CStubCall> calls = new List<CStubCall>();
            foreach (CStubCall call in m_Calls.Values)
            {
                if (PartyOf(call, number) != null)
                {
                    calls.Add(call);
                }
            }
            return calls;
        }

        // true when the device has a call it is talking / dialling / ringing on (held calls do not count)
        private static bool IsBusy(string number)
        {
            foreach (CStubCall call in CallsOf(number))
            {
                CDataStrucMain.LocalConnectionState state = PartyOf(call, number).State;
                if (state == CDataStrucMain.LocalConnectionState.Connected || state == CDataStrucMain.LocalConnectionState.Initiated ||
                    state == CDataStrucMain.LocalConnectionState.Fail)
                {
                    return true;
                }
            }
            return false;
        }

        // a party for a dial number: an extension, or an outside number reached over the first trunk line
        private static CStubParty NewParty(string number, CDataStrucMain.LocalConnectionState state)
        {
            CStubParty party = new CStubParty();
            party.Number = number;
            party.State = state;
            XmlElement ext = Extension(number);
            if (ext != null)
            {
                party.DeviceNo = Int(ext, "device");
            }
            else
            {
                XmlElement line = Item("TrunkGroups/TrunkGroup/Member");
                party.DeviceNo = line != null ? Int(line, "device") : 0;
            }
            return party;
        }

        // how a device sees the call
        private static CDataStrucCallStatusEvent.CallStatus CallStatusOf(CStubCall call, CStubParty observer)
        {
            switch (observer.State)
            {
                case CDataStrucMain.LocalConnectionState.Alarting:
                case CDataStrucMain.LocalConnectionState.Queued:
                    return CDataStrucCallStatusEvent.CallStatus.Ringing;
                case CDataStrucMain.LocalConnectionState.Hold:
                    return CDataStrucCallStatusEvent.CallStatus.Hold;
                case CDataStrucMain.LocalConnectionState.Fail:
                    return CDataStrucCallStatusEvent.CallStatus.Busy;
                case CDataStrucMain.LocalConnectionState.Initiated:
                    return CDataStrucCallStatusEvent.CallStatus.OffHook;
                case CDataStrucMain.LocalConnectionState.Connected:
                    foreach (CStubParty other in OthersOf(call, observer))
                    {
                        if (other.State == CDataStrucMain.LocalConnectionState.Connected)
                        {
                            return call.Parties.Count > 2 ? CDataStrucCallStatusEvent.CallStatus.Conferenced : CDataStrucCallStatusEvent.CallStatus.Talking;
                        }
                    }
                    return CDataStrucCallStatusEvent.CallStatus.OffHook;
                default:
                    return CDataStrucCallStatusEvent.CallStatus.Idle;
            }
        }

        // Raises a CallStatusChangedEvent about subject's connection, once for every monitored party of the call
        // (and for extra, a party that just left it). Each copy carries the observer's own connection state.
        // fill sets the fields special to the event kind.
        private static void RaiseCallEvent(CStubCall call, CallStatusEvent kind, CStubParty subject,
                                           CDataStrucCallStatusEvent.EventCause cause, CStubParty extra,
                                           Action<CallStatusChangedEvent> fill)
        {
            List<CStubParty> observers = new List<CStubParty>(call.Parties);
            if (extra != null && !observers.Contains(extra))
            {
                observers.Add(extra);
            }
            foreach (CStubParty observer in observers)
            {
                if (!m_MonitoredDevices.Contains(observer.Number))
                {
                    continue;
                }
                CallStatusChangedEvent status = new CallStatusChangedEvent();
                status.eventType = kind;
                status.connectionID1.callID = call.CallID;
                status.connectionID1.deviceNumber = subject.DeviceNo;
                status.connectionID1.diallingNumber = subject.Number;
                status.subjectDevice1 = subject.Number;
                status.localConnectionState1 = observer.State;
                status.callStatus = CallStatusOf(call, observer);
                status.eventCause = cause;
                status.kmeAdditionalDataPrivateCallId = call.CallID;
                status.callingDevice = call.Calling;
                status.calledDevice = call.Called;
                status.callingDeviceNumber = call.CallingDeviceNo;
                status.calledDeviceNumber = call.CalledDeviceNo;
                status.callDetails = CDataStrucCallStatusEvent.CallDetail.Direct;
                if (fill != null)
                {
                    fill(status);
                }
                Event(EventType.CallStatusChangedEvent, status);
            }
        }

        // Looks up the party of a device in a call: ErrorCode.OK, or the error a request returns at once.
        private static ErrorCode FindParty(string callID, string number, out CStubCall call, out CStubParty party)
        {
            party = null;
            call = CallOf(callID);
            if (!IsLoggedIn)
            {
                return ErrorCode.NotLoggedIn;
            }
            if (call == null)
            {
                return ErrorCode.NoSuchCall;
            }
            party = PartyOf(call, number);
            if (party == null)
            {
                return ErrorCode.NoSuchDevice;
            }
            return ErrorCode.OK;
        }

        // true for a dial string of digits, '*' and '#'
        private static bool IsDialString(string digits)
        {
            if (String.IsNullOrEmpty(digits))
            {
                return false;
            }
            foreach (char digit in digits)
            {
                if ((digit < '0' || digit > '9') && digit != '*' && digit != '#')
                {
                    return false;
                }
            }
            return true;
        }

        // a missed call on the CA server: an extension rang and the call went away unanswered
        private static void RecordMissedCall(CStubCall call, CStubParty missed)
        {
            if (Extension(missed.Number) == null || Item("CAServer") == null)
            {
                return;
            }
            XmlElement missedCall = AddChild(Item("CAServer"), "MissedCall");
            Put(missedCall, "ext", missed.Number);
            Put(missedCall, "callerNumber", call.Calling);
            XmlElement caller = Extension(call.Calling);
            Put(missedCall, "callerName", caller != null ? Str(caller, "name") : "");
            Put(missedCall, "callFor", 0);
            Put(missedCall, "kind", 0);
            Put(missedCall, "at", DateTime.Now.ToString("s", CultureInfo.InvariantCulture));
        }

        // A party leaves the call (ConnectionCleared); a call left with one party is cleared as a whole.
        private static void DropParty(CStubCall call, CStubParty party, CDataStrucCallStatusEvent.EventCause cause)
        {
            call.Parties.Remove(party);
            CDataStrucMain.LocalConnectionState before = party.State;
            party.State = CDataStrucMain.LocalConnectionState.Null;
            if (before == CDataStrucMain.LocalConnectionState.Alarting)
            {
                RecordMissedCall(call, party);
            }
            RaiseCallEvent(call, CallStatusEvent.CallStatusConnectionCleared, party, cause, party, null);
            RaiseConfGroupStatus(party.Number);
            if (call.Parties.Count == 1)
            {
                DropParty(call, call.Parties[0], cause);
            }
            if (call.Parties.Count == 0)
            {
                m_Calls.Remove(call.CallID);
            }
        }
        #endregion
    }
}
