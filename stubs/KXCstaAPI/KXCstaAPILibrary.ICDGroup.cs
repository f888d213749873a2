// Stand-in for the vendor library KXCstaAPI (KXCstaAPILibrary), which talks to the PBX / CA server and is not rebuilt:
// the ICD group requests (ClientEngine.APIRequest2.CClientEngICDGroup). Instead of asking a PBX they work on the
// incoming (ICD) groups of KXCstaPBX.xml held in memory: agent login / logout and wrap-up of members, group monitors,
// report reset; answers come after the request returned, with the agent, monitor and report events a PBX raises then.
using System;
using System.Collections.Generic;
using System.Xml;
using ClientEngine.DataStructure;

namespace KXCstaAPI
{
    public static partial class KXCstaAPILibrary
    {
        #region ICD group helpers
        private static readonly List<string> m_MonitoredICDGroups = new List<string>();

        private static XmlElement ICDGroup(string icdGroupDialNumber)
        {
            return ItemBy("IncomingGroups/IncomingGroup", "number", icdGroupDialNumber);
        }

        private static XmlElement MemberOf(XmlElement group, string extension)
        {
            foreach (XmlElement member in Items(group, "Member"))
            {
                if (Str(member, "number") == extension)
                {
                    return member;
                }
            }
            return null;
        }

        // the member entry of an agent: null with the error to return (at once, or a refusal for a non-member)
        private static XmlElement FindAgent(int requestId, string orgCallNumber, string icdGroupDialNumber, out ErrorCode error)
        {
            error = ErrorCode.OK;
            if (!IsLoggedIn)
            {
                error = ErrorCode.NotLoggedIn;
                return null;
            }
            XmlElement group = ICDGroup(icdGroupDialNumber);
            if (group == null || Extension(orgCallNumber) == null)
            {
                error = ErrorCode.NoSuchDevice;
                return null;
            }
            XmlElement member = MemberOf(group, orgCallNumber);
            if (member == null)
            {
                error = Refuse(requestId, FailureOperation, OperationInvalidState);
            }
            return member;
        }

        // state of an agent over all its ICD groups: wrap-up, else logged in (talking or ready), else not ready
        private static CDataStrucMain.AgentState AgentStateOf(string extension)
        {
            bool loggedIn = false;
            foreach (XmlElement group in Items("IncomingGroups/IncomingGroup"))
            {
                XmlElement member = MemberOf(group, extension);
                if (member != null && Bool(member, "wrapUp"))
                {
                    return CDataStrucMain.AgentState.WorkingAfterCall;
                }
                loggedIn |= member != null && Bool(member, "loggedIn");
            }
            if (!loggedIn)
            {
                return CDataStrucMain.AgentState.NotReady;
            }
            return IsBusy(extension) ? CDataStrucMain.AgentState.Busy : CDataStrucMain.AgentState.Ready;
        }

        // agent states of the extensions in the wired segment: 2 bits a device, 4 devices a byte from the lowest bits on;
        // this PBX numbers its wired devices from 0 on
        private static void RaiseAllAgentLoginStatus()
        {
            AllAgentLoginStatusEvent states = new AllAgentLoginStatusEvent();
            states.agentStateSegment = CDataStrucMain.SegmentType.Wired1;
            states.agentState = new byte[192];
            foreach (XmlElement ext in Items("Extensions/Extension"))
            {
                int device = Int(ext, "device");
                if (device >= 0 && device < states.agentState.Length * 4)
                {
                    states.agentState[device / 4] |= (byte)((int)AgentStateOf(Str(ext, "number")) << (device % 4 * 2));
                }
            }
            Event(EventType.AllAgentLoginStatusEvent, states);
        }

        // calls waiting in an ICD group (calls the group is a party of)
        private static void RaiseICDGroupMonitor(string icdGroupDialNumber)
        {
            ICDGroupMonitorEvent monitor = new ICDGroupMonitorEvent();
            monitor.icdGroupDialNumber = icdGroupDialNumber;
            monitor.waitingCalls = CallsOf(icdGroupDialNumber).Count;
            Event(EventType.ICDGroupMonitorStatusEvent, monitor);
        }

        private static ErrorCode SetAgentLogin(int requestId, string orgCallNumber, string icdGroupDialNumber, bool login)
        {
            ErrorCode error;
            XmlElement member = FindAgent(requestId, orgCallNumber, icdGroupDialNumber, out error);
            if (member == null)
            {
                return error;
            }
            if (Bool(member, "loggedIn") == login)
            {
                return Refuse(requestId, FailureOperation, OperationInvalidState);
            }
            Put(member, "loggedIn", login ? "true" : "false");
            Put(member, "wrapUp", "false");
            Link(requestId);
            AgentLoginStatusEvent changed = new AgentLoginStatusEvent();
            changed.extensionNo = orgCallNumber;
            changed.icdGroupDialNumber = icdGroupDialNumber;
            changed.status = (int)(login ? CDataStrucMain.AgentLoginStatus.Login : CDataStrucMain.AgentLoginStatus.Logout);
            Event(EventType.AgentLoginStatusEvent, changed);
            RaiseAllAgentLoginStatus();
            return ErrorCode.OK;
        }

        private static ErrorCode SetWrapUpState(int requestId, string orgCallNumber, string icdGroupDialNumber, bool wrapUp)
        {
            ErrorCode error;
            XmlElement member = FindAgent(requestId, orgCallNumber, icdGroupDialNumber, out error);
            if (member == null)
            {
                return error;
            }
            if (!Bool(member, "loggedIn") || Bool(member, "wrapUp") == wrapUp)
            {
                return Refuse(requestId, FailureOperation, OperationInvalidState);
            }
            Put(member, "wrapUp", wrapUp ? "true" : "false");
            Link(requestId);
            RaiseAllAgentLoginStatus();
            return ErrorCode.OK;
        }
        #endregion

        #region ICD group requests
        // the ICD groups the extension belongs to, with its login state in each
        public static ErrorCode GetAgentLoginStatus(string orgCallNumber, int requestId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(orgCallNumber);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                GetAgentLoginStatusResult reply = new GetAgentLoginStatusResult();
                foreach (XmlElement group in Items("IncomingGroups/IncomingGroup"))
                {
                    XmlElement member = MemberOf(group, orgCallNumber);
                    if (member != null)
                    {
                        AgentLoginStatus status = new AgentLoginStatus();
                        status.icdGroupDialNumber = Str(group, "number");
                        status.loggedInState = Bool(member, "loggedIn");
                        reply.listAgentLoginStatus.Add(status);
                    }
                }
                return Reply(requestId, ReplyType.GetAgentLoginStatusReply, reply);
            }
        }

        public static ErrorCode ICDGroupLogin(string orgCallNumber, string icdGroupDialNumber, int requestId)
        {
            lock (m_Lock)
            {
                return SetAgentLogin(requestId, orgCallNumber, icdGroupDialNumber, true);
            }
        }

        public static ErrorCode ICDGroupLogout(string orgCallNumber, string icdGroupDialNumber, int requestId)
        {
            lock (m_Lock)
            {
                return SetAgentLogin(requestId, orgCallNumber, icdGroupDialNumber, false);
            }
        }

        // bit map of the ICD groups of the extension: group n is bit (7 - (n-1) % 8) of byte (n-1) / 8
        public static ErrorCode GetCAEnabledICDGroupList(string orgCallNumber, int requestId)
        {
            lock (m_Lock)
            {
                ErrorCode error = CheckExtension(orgCallNumber);
                if (error != ErrorCode.OK)
                {
                    return error;
                }
                int highest = 0;
                foreach (XmlElement group in Items("IncomingGroups/IncomingGroup"))
                {
                    highest = System.Math.Max(highest, Int(group, "no"));
                }
                byte[] groups = new byte[(highest + 7) / 8];
                foreach (XmlElement group in Items("IncomingGroups/IncomingGroup"))
                {
                    int index = Int(group, "no") - 1;
                    if (index >= 0 && MemberOf(group, orgCallNumber) != null)
                    {
                        groups[index / 8] |= (byte)(0x80 >> (index % 8));
                    }
                }
                GetCAEnabledICDGroupListResult result = new GetCAEnabledICDGroupListResult();
                result.groupMembers = groups;
                return Result(requestId, ResultType.GetCAEnabledICDGroupListResult, result);
            }
        }

        public static ErrorCode StartMonitorICDGroup(string icdGroupDialNumber, int requestId)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                if (ICDGroup(icdGroupDialNumber) == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                if (!m_MonitoredICDGroups.Contains(icdGroupDialNumber))
                {
                    m_MonitoredICDGroups.Add(icdGroupDialNumber);
                }
                Link(requestId);
                RaiseICDGroupMonitor(icdGroupDialNumber);
                return ErrorCode.OK;
            }
        }

        public static ErrorCode StopMonitorICDGroup(string icdGroupDialNumber, int requestId)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                if (ICDGroup(icdGroupDialNumber) == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                if (!m_MonitoredICDGroups.Remove(icdGroupDialNumber))
                {
                    return Refuse(requestId, FailureOperation, OperationInvalidState);
                }
                return Link(requestId);
            }
        }

        // starts the group's report (GetSupervisorReport) anew
        public static ErrorCode ResetReportICDGroup(string icdGroupDialNumber, int requestId)
        {
            lock (m_Lock)
            {
                if (!IsLoggedIn)
                {
                    return ErrorCode.NotLoggedIn;
                }
                XmlElement group = ICDGroup(icdGroupDialNumber);
                if (group == null)
                {
                    return ErrorCode.NoSuchDevice;
                }
                Put(group, "reportStart", System.DateTime.Now.ToString("o"));
                Put(group, "totalCall", 0);
                Put(group, "totalLostCalls", 0);
                Put(group, "totalOverflow", 0);
                Put(group, "averageAnswerTime", 0);
                Link(requestId);
                if (m_MonitoredICDGroups.Contains(icdGroupDialNumber))
                {
                    ICDGroupReportEvent report = new ICDGroupReportEvent();
                    report.icdGroupDialNumber = icdGroupDialNumber;
                    report.measureStartTime = TimeOf(DateTime.Parse(Str(group, "reportStart"), null, System.Globalization.DateTimeStyles.RoundtripKind));
                    report.totalCall = Int(group, "totalCall");
                    report.totalLostCalls = Int(group, "totalLostCalls");
                    report.totalOverflow = Int(group, "totalOverflow");
                    report.averageAnswerTime = Int(group, "averageAnswerTime");
                    Event(EventType.ICDGroupReportEvent, report);
                }
                return ErrorCode.OK;
            }
        }

        public static ErrorCode SetWrapUp(string orgCallNumber, string icdGroupDialNumber, int requestId)
        {
            lock (m_Lock)
            {
                return SetWrapUpState(requestId, orgCallNumber, icdGroupDialNumber, true);
            }
        }

        public static ErrorCode CancelWrapUp(string orgCallNumber, string icdGroupDialNumber, int requestId)
        {
            lock (m_Lock)
            {
                return SetWrapUpState(requestId, orgCallNumber, icdGroupDialNumber, false);
            }
        }
        #endregion
    }
}
