/*
 * Converts events raised through the KXCstaAPI library, each arriving as a CClsAbstractEvent, into
 * the engine's own CDataStrucPBXEvent structures and passes each one on through the matching
 * delegate held by CClientEngineClientIF. Almost every handler runs the same steps: it builds an
 * empty internal structure, and if the argument is non-null it casts it to the concrete API type.
 * It then copies the fields across, writing each value to the info log, and finally invokes the
 * delegate. Because the structure is usually built before the null check, a null argument still
 * produces a notification carrying constructor defaults in most handlers. The LAN-disconnect and
 * PBX-connect handlers also remove entries from the previous line-status map, reached through
 * CDataStrucPBXEvent.DeviceLineStatusEvent, before they notify.
 */
using System;
using LoggerIF;
using KXCstaAPI;
using ClientEngine.DataStructure;
using ClientEngine.Controller;

namespace ClientEngine.APICallBack
{
    /// <summary>
    /// Declares no fields, so each handler's behaviour depends only on its argument, the static
    /// delegates of CClientEngineClientIF and the line-status map reached through
    /// CDataStrucPBXEvent.DeviceLineStatusEvent.
    /// </summary>
    internal class CCallBackPBXEvent
    {
        /// <summary>
        /// システム情報イベント
        /// </summary>
        public void SystemDataChangedEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.SystemDataChangedEvent systemDataChangedEvent = new CDataStrucPBXEvent.SystemDataChangedEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                // The explicit cast requires the caller to pass a SystemDataChangedEvent. Any
                // other CClsAbstractEvent subclass throws InvalidCastException here, before
                // anything is logged or forwarded. The same precondition holds for the cast at the
                // start of every handler in this class.
                SystemDataChangedEvent objAPIClspSystemDataChangedEvent = (SystemDataChangedEvent)clsAbsEvent;
                // Each field is copied first and then logged from the API object, so the log line
                // shows the value that was handed on. The same copy-then-log pairing repeats for
                // every field in the handlers below.
                systemDataChangedEvent.changedType = objAPIClspSystemDataChangedEvent.changedType;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] changedType: " + objAPIClspSystemDataChangedEvent.changedType);
                systemDataChangedEvent.deviceData = objAPIClspSystemDataChangedEvent.deviceData;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] deviceData: " + objAPIClspSystemDataChangedEvent.deviceData);
                systemDataChangedEvent.deviceNumber = objAPIClspSystemDataChangedEvent.deviceNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] deviceNumber: " + objAPIClspSystemDataChangedEvent.deviceNumber);
                systemDataChangedEvent.dialingNumber = objAPIClspSystemDataChangedEvent.dialingNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] dialingNumber: " + objAPIClspSystemDataChangedEvent.dialingNumber);
                systemDataChangedEvent.systemData = objAPIClspSystemDataChangedEvent.systemData;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] systemData: " + objAPIClspSystemDataChangedEvent.systemData);
                // The API member is spelled asscID while the internal one is ascId. The server
                // identifier crosses from one naming to the other at this line.
                systemDataChangedEvent.ascId = objAPIClspSystemDataChangedEvent.asscID;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][SystemDataChangedEvent] serverType: " + objAPIClspSystemDataChangedEvent.asscID);
            }
            // Runs even when clsAbsEvent was null, so the subscriber then receives a structure
            // holding only its constructor defaults.
            CClientEngineClientIF.m_SystemDataChangedEvent(systemDataChangedEvent);
        }

        /// <summary>
        /// デバイス回線状況イベント
        /// </summary>
        public void DeviceLineStatusEvent(CClsAbstractEvent clsAbsEvent)
        {
            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                //内部構造体を用準備
                CDataStrucPBXEvent.DeviceLineStatusEvent deviceLineStatusEvent = new CDataStrucPBXEvent.DeviceLineStatusEvent();
                // Unlike most handlers here, the internal structure is created inside the null
                // check, so a null argument produces neither a log line nor a notification.
                DeviceLineStatusEvent objAPIClspDeviceLineStatusEvent = (DeviceLineStatusEvent)clsAbsEvent;
                // SetLineStatusResult receives the segment, the line information and the server id
                // together and builds listLineStatusEvent from them. The three log lines below run
                // only after that call returns.
                deviceLineStatusEvent.SetLineStatusResult(objAPIClspDeviceLineStatusEvent.lineStatusSegment, objAPIClspDeviceLineStatusEvent.lineInfo, objAPIClspDeviceLineStatusEvent.asscID);
                LoggerIF.CEngineLog.writeInfo("[APIResponse][DeviceLineStatusEvent] lineStatusSegment: " + objAPIClspDeviceLineStatusEvent.lineStatusSegment);
                LoggerIF.CEngineLog.writeInfo("[APIResponse][DeviceLineStatusEvent] lineInfo: " + objAPIClspDeviceLineStatusEvent.lineInfo);
                LoggerIF.CEngineLog.writeInfo("[APIResponse][DeviceLineStatusEvent] asscID: " + objAPIClspDeviceLineStatusEvent.asscID);

                //ICDGroupの回線数が1増えて連続通知されてしまう為、
                //呼出先/リストに登録されていない場合は通知を行わない
                if (deviceLineStatusEvent.listLineStatusEvent.Count > 0)
                {
                    // The event is forwarded only when SetLineStatusResult left at least one entry
                    // in listLineStatusEvent. With zero entries the event ends here without any
                    // notification or extra log line.
                    CClientEngineClientIF.m_DeviceLineStatusEvent(deviceLineStatusEvent);
                }
            }
        }

        /// <summary>
        /// メッセージ受信イベント
        /// </summary>
        public void MessageWaitingEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.MessageWaitingEvent messageWaitingEvent = new CDataStrucPBXEvent.MessageWaitingEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                // Three values are copied: the device number the message is for, the on/off flag
                // and the target call number. Nothing is checked, so empty or unusual numbers pass
                // through unchanged.
                MessageWaitingEvent objAPIClspMessageWaitingEvent = (MessageWaitingEvent)clsAbsEvent;
                messageWaitingEvent.deviceForMessageCallNo = objAPIClspMessageWaitingEvent.deviceForMessageCallNo;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][MessageWaitingEvent] deviceForMessageCallNo: " + objAPIClspMessageWaitingEvent.deviceForMessageCallNo);
                messageWaitingEvent.messageWaitingOnFlg = objAPIClspMessageWaitingEvent.messageWaitingOnFlg;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][MessageWaitingEvent] messageWaitingOnFlg: " + objAPIClspMessageWaitingEvent.messageWaitingOnFlg);
                messageWaitingEvent.targetCallNo = objAPIClspMessageWaitingEvent.targetCallNo;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][MessageWaitingEvent] targetCallNo: " + objAPIClspMessageWaitingEvent.targetCallNo);
            }
            // With a null argument this sends the default-filled structure, as
            // SystemDataChangedEvent does.
            CClientEngineClientIF.m_MessageWaitingEvent(messageWaitingEvent);
        }

        /// <summary>
        /// アプリケーションからのお知らせイベント
        /// </summary>
        public void LocalAlarmEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.LocalAlarmEvent localAlarmEvent = new CDataStrucPBXEvent.LocalAlarmEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                // Only the message text is carried over, and the log records it verbatim.
                LocalAlarmEvent objAPIClspLocalAlarmEvent = (LocalAlarmEvent)clsAbsEvent;
                localAlarmEvent.message = objAPIClspLocalAlarmEvent.message;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][LocalAlarmEvent] message: " + objAPIClspLocalAlarmEvent.message);
            }
            CClientEngineClientIF.m_LocalAlarmEvent(localAlarmEvent);
        }

        /// <summary>
        /// 着信制御状態イベント
        /// </summary>
        public void RingStatusEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.RingStatusEvent ringStatusEvent = new CDataStrucPBXEvent.RingStatusEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                // The API's ringMode lands in the internal member setRingMode, and CallID becomes
                // callID. Look under these names when tracing ring state on the receiving side.
                RingStatusEvent objAPIClspRingStatusEvent = (RingStatusEvent)clsAbsEvent;
                ringStatusEvent.callID = objAPIClspRingStatusEvent.CallID;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][RingStatusEvent] callID: " + objAPIClspRingStatusEvent.CallID);
                ringStatusEvent.devCallNo = objAPIClspRingStatusEvent.devCallNo;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][RingStatusEvent] devCallNo: " + objAPIClspRingStatusEvent.devCallNo);
                ringStatusEvent.setRingMode = objAPIClspRingStatusEvent.ringMode;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][RingStatusEvent] ringMode: " + objAPIClspRingStatusEvent.ringMode);
            }
            CClientEngineClientIF.m_RingStatusEvent(ringStatusEvent);
        }

        /// <summary>
        /// エージェントログイン状態イベント
        /// </summary>
        public void AgentLoginStatusEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.AgentLoginStatusEvent agentStatus = new CDataStrucPBXEvent.AgentLoginStatusEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                // The API status is stored through setStatus. The extension number and group dial
                // number travel alongside it so the subscriber can tell which agent in which group
                // changed.
                AgentLoginStatusEvent objAPIClspAgentLoginStatus = (AgentLoginStatusEvent)clsAbsEvent;
                agentStatus.extensionNo = objAPIClspAgentLoginStatus.extensionNo;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][AgentLoginStatusEvent] extensionNo: " + objAPIClspAgentLoginStatus.extensionNo);
                agentStatus.icdGroupDialNumber = objAPIClspAgentLoginStatus.icdGroupDialNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][AgentLoginStatusEvent] icdGroupDialNumber: " + objAPIClspAgentLoginStatus.icdGroupDialNumber);
                agentStatus.setStatus = objAPIClspAgentLoginStatus.status;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][AgentLoginStatusEvent] setStatus: " + objAPIClspAgentLoginStatus.status);
            }
            // Forwarded with constructor defaults when clsAbsEvent is null, like the other
            // handlers that build their structure before the null check.
            CClientEngineClientIF.m_AgentLoginStatusEventReturn(agentStatus);
        }

        /// <summary>
        /// ACD/PCDイベント
        /// </summary>
        public void ICDGroupMonitorEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.ICDGroupMonitorEvent iCDGroupMonitorEvent = new CDataStrucPBXEvent.ICDGroupMonitorEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                // The group dial number identifies which ACD/PCD group the waiting-call count and
                // longest wait time belong to. Both values are forwarded as received, with no unit
                // conversion.
                ICDGroupMonitorEvent objAPIClspICDGroupMonitorEvent = (ICDGroupMonitorEvent)clsAbsEvent;

                iCDGroupMonitorEvent.icdGroupDialNumber = objAPIClspICDGroupMonitorEvent.icdGroupDialNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupMonitorEvent] icdGroupDialNumber: " + objAPIClspICDGroupMonitorEvent.icdGroupDialNumber);
                iCDGroupMonitorEvent.longestWaitTime = objAPIClspICDGroupMonitorEvent.longestWaitTime;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupMonitorEvent] longestWaitTime: " + objAPIClspICDGroupMonitorEvent.longestWaitTime);
                iCDGroupMonitorEvent.waitingCalls = objAPIClspICDGroupMonitorEvent.waitingCalls;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupMonitorEvent] waitingCalls: " + objAPIClspICDGroupMonitorEvent.waitingCalls);
            }
            CClientEngineClientIF.m_ICDGroupMonitorEventReturn(iCDGroupMonitorEvent);
        }

        /// <summary>
        /// ACD/PCDレポートイベント
        /// </summary>
        public void ICDGroupReportEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.ICDGroupReportEvent iCDGroupReportEvent = new CDataStrucPBXEvent.ICDGroupReportEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                // The totals and the average answer time are copied as received. After them,
                // measureStartTime is copied one member at a time rather than assigned as a whole.
                ICDGroupReportEvent objAPIClspICDGroupReportEvent = (ICDGroupReportEvent)clsAbsEvent;
                
                iCDGroupReportEvent.averageAnswerTime = objAPIClspICDGroupReportEvent.averageAnswerTime;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupReportEvent] averageAnswerTime: " + objAPIClspICDGroupReportEvent.averageAnswerTime);
                iCDGroupReportEvent.icdGroupDialNumber = objAPIClspICDGroupReportEvent.icdGroupDialNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupReportEvent] icdGroupDialNumber: " + objAPIClspICDGroupReportEvent.icdGroupDialNumber);
                iCDGroupReportEvent.totalCall = objAPIClspICDGroupReportEvent.totalCall;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupReportEvent] totalCall: " + objAPIClspICDGroupReportEvent.totalCall);
                iCDGroupReportEvent.totalLostCalls = objAPIClspICDGroupReportEvent.totalLostCalls;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupReportEvent] totalLostCalls: " + objAPIClspICDGroupReportEvent.totalLostCalls);
                iCDGroupReportEvent.totalOverflow = objAPIClspICDGroupReportEvent.totalOverflow;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupReportEvent] totalOverflow: " + objAPIClspICDGroupReportEvent.totalOverflow);
                // Nine members of measureStartTime are copied in this block: day, hour, millisec,
                // mindiff, minute, month, second, utc and year. A member added to the API time
                // type is not carried over unless a line for it is added here.
                iCDGroupReportEvent.measureStartTime.day = objAPIClspICDGroupReportEvent.measureStartTime.day;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupReportEvent] measureStartTime.day : " + objAPIClspICDGroupReportEvent.measureStartTime.day);
                iCDGroupReportEvent.measureStartTime.hour = objAPIClspICDGroupReportEvent.measureStartTime.hour;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupReportEvent] measureStartTime.hour: " + objAPIClspICDGroupReportEvent.measureStartTime.hour);
                iCDGroupReportEvent.measureStartTime.millisec = objAPIClspICDGroupReportEvent.measureStartTime.millisec;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupReportEvent] measureStartTime.millisec: " + objAPIClspICDGroupReportEvent.measureStartTime.millisec);
                iCDGroupReportEvent.measureStartTime.mindiff = objAPIClspICDGroupReportEvent.measureStartTime.mindiff;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupReportEvent] measureStartTime.mindiff: " + objAPIClspICDGroupReportEvent.measureStartTime.mindiff);
                iCDGroupReportEvent.measureStartTime.minute = objAPIClspICDGroupReportEvent.measureStartTime.minute;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupReportEvent] measureStartTime.minute: " + objAPIClspICDGroupReportEvent.measureStartTime.minute);
                iCDGroupReportEvent.measureStartTime.month = objAPIClspICDGroupReportEvent.measureStartTime.month;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupReportEvent] measureStartTime.month: " + objAPIClspICDGroupReportEvent.measureStartTime.month);
                iCDGroupReportEvent.measureStartTime.second = objAPIClspICDGroupReportEvent.measureStartTime.second;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupReportEvent] measureStartTime.second: " + objAPIClspICDGroupReportEvent.measureStartTime.second);
                iCDGroupReportEvent.measureStartTime.utc = objAPIClspICDGroupReportEvent.measureStartTime.utc;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupReportEvent] measureStartTime.utc: " + objAPIClspICDGroupReportEvent.measureStartTime.utc);
                iCDGroupReportEvent.measureStartTime.year = objAPIClspICDGroupReportEvent.measureStartTime.year;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ICDGroupReportEvent] measureStartTime.year: " + objAPIClspICDGroupReportEvent.measureStartTime.year);
            }
            // Forwarded after all nine time members are set. With a null argument the time members
            // keep their defaults.
            CClientEngineClientIF.m_ICDGroupReportEventReturn(iCDGroupReportEvent);
        }

        /// <summary>
        /// ACD/PCD代表端末のエージェント状態表示更新イベント
        /// </summary>
        public void AllAgentLoginStatusEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.AllAgentLoginStatusEvent allAgentLoginStatusEvent = new CDataStrucPBXEvent.AllAgentLoginStatusEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                // SetAgentState builds the internal agent-state data from the segment and state
                // values. As in DeviceLineStatusEvent, the logging follows the call.
                AllAgentLoginStatusEvent objAPIClspAllAgentLoginStatusEvent = (AllAgentLoginStatusEvent)clsAbsEvent;
                allAgentLoginStatusEvent.SetAgentState(objAPIClspAllAgentLoginStatusEvent.agentStateSegment, objAPIClspAllAgentLoginStatusEvent.agentState);
                LoggerIF.CEngineLog.writeInfo("[APIResponse][AllAgentLoginStatusEvent] agentStateSegment: " + objAPIClspAllAgentLoginStatusEvent.agentStateSegment);
                LoggerIF.CEngineLog.writeInfo("[APIResponse][AllAgentLoginStatusEvent] agentState: " + objAPIClspAllAgentLoginStatusEvent.agentState);
            }
            // Forwarded with constructor defaults when clsAbsEvent is null.
            CClientEngineClientIF.m_AllAgentLoginStatusEventReturn(allAgentLoginStatusEvent);
        }

        /// <summary>
        /// LAN切断/復帰通知用のコールイベント
        /// </summary>
        public Int32 LANDisconnectedEvent(CClsAbstractEvent clsAbsEvent)
        {
            // -1 is the result only when clsAbsEvent is null. Otherwise the method returns the
            // server id taken from the event, which tells the caller which server the disconnect
            // concerned.
            Int32 ascId = -1;
            //内部構造体を用準備
            CDataStrucPBXEvent.LANDisconnectedEvent lanDisconnectedEvent = new CDataStrucPBXEvent.LANDisconnectedEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                LANDisconnectedEvent objLANDisconnectedEvent = (LANDisconnectedEvent)clsAbsEvent;
                // abortType is stored through setAbortType. The ascId copied next is forwarded and
                // also decides which line-status entries are cleared below.
                lanDisconnectedEvent.setAbortType = objLANDisconnectedEvent.abortType;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][LANDisconnectedEvent] abortType: " + objLANDisconnectedEvent.abortType);
                lanDisconnectedEvent.ascId = objLANDisconnectedEvent.ascId;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][LANDisconnectedEvent] serverType: " + objLANDisconnectedEvent.ascId);
                
                //ハートビート切断の場合回線情報をClearする。
                CDataStrucPBXEvent.DeviceLineStatusEvent deviceLineStatusEvent = new CDataStrucPBXEvent.DeviceLineStatusEvent();
                // When the disconnected id equals ownServer, every entry of the previous
                // line-status map is removed. For any other id, only that id's entries are
                // removed. So a disconnect of the own server wipes line state for all servers,
                // while a disconnect of another server touches just its own entries.
                if (objLANDisconnectedEvent.ascId == CDataStrucServerInfor.serverType.ownServer)
                {
                    deviceLineStatusEvent.RemoveAllDataOfPrevDeviceLineStatusMap();         //回線状態MAPを解除する。
                }
                else
                {
                    // The same removal call is used by PBXConnectedEvent, so both handlers clear a
                    // single server's entries in the same way.
                    deviceLineStatusEvent.RemoveDataOfPrevDeviceLineStatusMap(objLANDisconnectedEvent.ascId);         //回線状態MAPを解除する。
                }
                // This value is returned only after the map has been cleared and the notification
                // below has been sent.
                ascId = objLANDisconnectedEvent.ascId;
                // The temporary structure exists only as a handle to reach the map-removal
                // methods. It is never forwarded.
                deviceLineStatusEvent = null;
            }

            //構造体
            CClientEngineClientIF.m_LANDisconnectedEventReturn(lanDisconnectedEvent);
            return ascId;
        }

        /// <summary>
        /// Forwards an extension's login state together with its caType and server id. An event
        /// whose extensionNo is null or empty is discarded with no log and no notification. A null
        /// argument, however, is still forwarded with default values, so the two empty cases behave
        /// differently.
        /// </summary>
        public void CALoginStateEvent(CClsAbstractEvent clsAbsEvent)
        {
            CDataStrucPBXEvent.CALoginStateEvent caLoginStateEvent = new CDataStrucPBXEvent.CALoginStateEvent();
            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                CALoginStateEvent objCaLoginEvent = (CALoginStateEvent)clsAbsEvent;
                // This check runs before any field is copied or logged, so a rejected event leaves
                // no trace in the info log.
                if (String.IsNullOrEmpty(objCaLoginEvent.extensionNo))
                {
                    return;
                }
                caLoginStateEvent.extensionNo = objCaLoginEvent.extensionNo;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CALoginStateEvent] extensionNo: " + objCaLoginEvent.extensionNo);
                caLoginStateEvent.caType = objCaLoginEvent.caType;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CALoginStateEvent] caType: " + objCaLoginEvent.caType);
                // The server id is copied last and is the only field besides extensionNo and
                // caType. The subscriber receives exactly these three values.
                caLoginStateEvent.ascId = objCaLoginEvent.ascId;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CALoginStateEvent] ascId: " + objCaLoginEvent.ascId);
            }
            // Also reached when the argument is null, because the early return for an empty
            // extension sits inside the null check.
            CClientEngineClientIF.m_CALoginStateEvent(caLoginStateEvent);
        }

        //DeviceCallStatus
        public void DeviceCallStatusEvent(CClsAbstractEvent clsAbsEvent)
        {
            // The result object owns ListDeviceCallStatusEvent, which this method appends to. With
            // a null argument it is forwarded with the list exactly as the constructor left it.
            CDataStrucPBXEvent.DeviceCallStatusEventResult deviceCallStatusEvent = new CDataStrucPBXEvent.DeviceCallStatusEventResult();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                // Declared with the full CDataStrucPBXEvent prefix, which marks the internal
                // element type. The unqualified DeviceCallStatusEvent in the loop below is the API
                // element type.
                ClientEngine.DataStructure.CDataStrucPBXEvent.DeviceCallStatusEvent deviceCallStatusTmp = null;
                // The argument is cast to the result container, not to a single status event, and
                // each contained element is converted in list order. An empty list forwards a
                // result with no entries.
                foreach (DeviceCallStatusEvent ele in ((DeviceCallStatusEventResult)clsAbsEvent).ListDeviceCallStatusEvent)
                {
                    // A fresh instance per element keeps each appended entry independent of the
                    // others.
                    deviceCallStatusTmp = new CDataStrucPBXEvent.DeviceCallStatusEvent();

                    // Eight fields are copied per element, each followed by its own log line. A
                    // batch of n elements therefore writes 8n info lines, so 3 elements produce
                    // 24.
                    deviceCallStatusTmp.action = ele.action;
                    LoggerIF.CEngineLog.writeInfo("[APIResponse][DeviceCallStatusEvent] action: " + ele.action);
                    deviceCallStatusTmp.deviceIDType = ele.deviceIDType;
                    LoggerIF.CEngineLog.writeInfo("[APIResponse][DeviceCallStatusEvent] deviceIDType: " + ele.deviceIDType);
                    deviceCallStatusTmp.deviceNumber = ele.deviceNumber;
                    LoggerIF.CEngineLog.writeInfo("[APIResponse][DeviceCallStatusEvent] deviceNumber: " + ele.deviceNumber);
                    deviceCallStatusTmp.dialingNumber = ele.dialingNumber;
                    LoggerIF.CEngineLog.writeInfo("[APIResponse][DeviceCallStatusEvent] dialingNumber: " + ele.dialingNumber);
                    deviceCallStatusTmp.lineStatus = ele.lineStatus;
                    LoggerIF.CEngineLog.writeInfo("[APIResponse][DeviceCallStatusEvent] lineStatus: " + ele.lineStatus);
                    deviceCallStatusTmp.parkArea = ele.parkArea;
                    LoggerIF.CEngineLog.writeInfo("[APIResponse][DeviceCallStatusEvent] parkArea: " + ele.parkArea);
                    deviceCallStatusTmp.parkCallID = ele.parkCallID;
                    LoggerIF.CEngineLog.writeInfo("[APIResponse][DeviceCallStatusEvent] parkCallID: " + ele.parkCallID);
                    deviceCallStatusTmp.statusType = ele.statusType;
                    LoggerIF.CEngineLog.writeInfo("[APIResponse][DeviceCallStatusEvent] statusType: " + ele.statusType);

                    // The element is appended only after all eight fields are set, and the
                    // internal list keeps the API order.
                    deviceCallStatusEvent.ListDeviceCallStatusEvent.Add(deviceCallStatusTmp);
                }
            }
            // A single notification carries the whole batch rather than one notification per
            // element.
            CClientEngineClientIF.m_DeviceCallStatusEvent(deviceCallStatusEvent);
        }

        /// <summary>
        /// Copies the connection call id, the connection dialling number and the device dialling
        /// number into the internal structure and forwards it, with defaults when the argument is
        /// null. The API spells Diallling-style names with two l's, while the internal fields use
        /// connectionDialingNumber and deviceDialingNumber.
        /// </summary>
        public void ServiceCompletionFailureEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.ServiceCompletionFailureEvent serviceCompletionFailureEvent = new CDataStrucPBXEvent.ServiceCompletionFailureEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                ServiceCompletionFailureEvent objAPIClspServiceCompletionFailureEvent = (ServiceCompletionFailureEvent)clsAbsEvent;
                serviceCompletionFailureEvent.connectionCallID = objAPIClspServiceCompletionFailureEvent.connectionCallID;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ServiceCompletionFailureEvent] connectionCallID: " + objAPIClspServiceCompletionFailureEvent.connectionCallID);
                serviceCompletionFailureEvent.connectionDialingNumber = objAPIClspServiceCompletionFailureEvent.connectionDiallingNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ServiceCompletionFailureEvent] connectionDiallingNumber: " + objAPIClspServiceCompletionFailureEvent.connectionDiallingNumber);
                serviceCompletionFailureEvent.deviceDialingNumber = objAPIClspServiceCompletionFailureEvent.deviceDiallingNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ServiceCompletionFailureEvent] deviceDiallingNumber: " + objAPIClspServiceCompletionFailureEvent.deviceDiallingNumber);
            }
            CClientEngineClientIF.m_ServiceCompletionFailureEvent(serviceCompletionFailureEvent);
        }

        /// <summary>
        /// 未使用
        /// </summary>
        public void ButtonPressEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.ButtonPressEvent buttonPressEvent = new CDataStrucPBXEvent.ButtonPressEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                // The button number, its label and the extension are copied as received.
                ButtonPressEvent objAPIClspButtonPressEvent = (ButtonPressEvent)clsAbsEvent;
                buttonPressEvent.button = objAPIClspButtonPressEvent.button;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ButtonPressEvent] button: " + objAPIClspButtonPressEvent.button);
                buttonPressEvent.buttonLabel = objAPIClspButtonPressEvent.buttonLabel;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ButtonPressEvent] buttonLabel: " + objAPIClspButtonPressEvent.buttonLabel);
                buttonPressEvent.extensionNo = objAPIClspButtonPressEvent.extensionNo;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ButtonPressEvent] extensionNo: " + objAPIClspButtonPressEvent.extensionNo);
            }
            CClientEngineClientIF.m_ButtonPressEvent(buttonPressEvent);
        }

        /// <summary>
        /// 未使用
        /// </summary>
        public void BackInServiceEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.BackInServiceEvent backInServiceEvent = new CDataStrucPBXEvent.BackInServiceEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                // Carries the same three device fields as OutOfServiceEvent and maps them the same
                // way. Only the target structure and the delegate differ.
                BackInServiceEvent objAPIClspBackInServiceEvent = (BackInServiceEvent)clsAbsEvent;
                backInServiceEvent.deviceIDType = objAPIClspBackInServiceEvent.deviceIDType;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][BackInServiceEvent] deviceIDType: " + objAPIClspBackInServiceEvent.deviceIDType);
                backInServiceEvent.deviceNumber = objAPIClspBackInServiceEvent.deviceNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][BackInServiceEvent] deviceNumber: " + objAPIClspBackInServiceEvent.deviceNumber);
                backInServiceEvent.dialingNumber = objAPIClspBackInServiceEvent.dialingNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][BackInServiceEvent] dialingNumber: " + objAPIClspBackInServiceEvent.dialingNumber);
            }
            CClientEngineClientIF.m_BackInServiceEvent(backInServiceEvent);
        }

        /// <summary>
        /// 未使用
        /// </summary>
        public void OutOfServiceEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.OutOfServiceEvent outOfServiceEvent = new CDataStrucPBXEvent.OutOfServiceEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                // Same mapping as BackInServiceEvent: the device id type, device number and
                // dialling number.
                OutOfServiceEvent objAPIClspOutOfServiceEvent = (OutOfServiceEvent)clsAbsEvent;
                outOfServiceEvent.deviceIDType = objAPIClspOutOfServiceEvent.deviceIDType;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][OutOfServiceEvent] deviceIDType: " + objAPIClspOutOfServiceEvent.deviceIDType);
                outOfServiceEvent.deviceNumber = objAPIClspOutOfServiceEvent.deviceNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][OutOfServiceEvent] deviceNumber: " + objAPIClspOutOfServiceEvent.deviceNumber);
                outOfServiceEvent.dialingNumber = objAPIClspOutOfServiceEvent.dialingNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][OutOfServiceEvent] dialingNumber: " + objAPIClspOutOfServiceEvent.dialingNumber);
            }
            CClientEngineClientIF.m_OutOfServiceEvent(outOfServiceEvent);
        }

        /// <summary>
        /// 未使用
        /// </summary>
        public void DeviceServiceStatusEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.DeviceServiceStatusEvent deviceServiceStatus = new CDataStrucPBXEvent.DeviceServiceStatusEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                // Six fields are copied, including cabinet and sourceType. The status value is
                // passed through without conversion.
                DeviceServiceStatusEvent objAPIClspDeviceServiceStatusEvent = (DeviceServiceStatusEvent)clsAbsEvent;
                deviceServiceStatus.cabinet = objAPIClspDeviceServiceStatusEvent.cabinet;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][DeviceServiceStatusEvent] cabinet: " + objAPIClspDeviceServiceStatusEvent.cabinet);
                deviceServiceStatus.deviceIDType = objAPIClspDeviceServiceStatusEvent.deviceIDType;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][DeviceServiceStatusEvent] deviceIDType: " + objAPIClspDeviceServiceStatusEvent.deviceIDType);
                deviceServiceStatus.deviceNumber = objAPIClspDeviceServiceStatusEvent.deviceNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][DeviceServiceStatusEvent] deviceNumber: " + objAPIClspDeviceServiceStatusEvent.deviceNumber);
                deviceServiceStatus.dialingNumber = objAPIClspDeviceServiceStatusEvent.dialingNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][DeviceServiceStatusEvent] dialingNumber: " + objAPIClspDeviceServiceStatusEvent.dialingNumber);
                deviceServiceStatus.sourceType = objAPIClspDeviceServiceStatusEvent.sourceType;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][DeviceServiceStatusEvent] sourceType: " + objAPIClspDeviceServiceStatusEvent.sourceType);
                deviceServiceStatus.status = objAPIClspDeviceServiceStatusEvent.status;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][DeviceServiceStatusEvent] status: " + objAPIClspDeviceServiceStatusEvent.status);
            }
            CClientEngineClientIF.m_DeviceServiceStatusEvent(deviceServiceStatus);
        }

        /// <summary>
        /// Forwards a restart notice for one server id. From this handler to the end of the class,
        /// each handler checks that its CClientEngineClientIF delegate is set before invoking it.
        /// When the delegate is unassigned, the event is logged but otherwise has no effect.
        /// </summary>
        public void CAServerRestartEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.CAServerRestartEvent caServerRestartEvent = new CDataStrucPBXEvent.CAServerRestartEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                CAServerRestartEvent objcaServerRestartEvent = (CAServerRestartEvent)clsAbsEvent;
                caServerRestartEvent.ascId = objcaServerRestartEvent.ascId;
                // Logs the copied internal value rather than the API value. Both hold the same id
                // at this point.
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CAServerRestartEvent] serverType: " + caServerRestartEvent.ascId);
            }
            if (CClientEngineClientIF.m_CAServerRestartEvent != null)
            {
                CClientEngineClientIF.m_CAServerRestartEvent(caServerRestartEvent);
            }
        }

        /// <summary>
        /// The event argument is never read: no fields are copied and nothing is logged. Only a
        /// parameterless notification is sent, and only when the delegate is assigned.
        /// </summary>
        public void SpeedDialChangeEvent(CClsAbstractEvent clsAbsEvent)
        {
            if (CClientEngineClientIF.m_SpeedDialChangeEvent != null)
            {
                CClientEngineClientIF.m_SpeedDialChangeEvent();
            }
        }

        /// <summary>
        /// Handles a PBX connection for a server id. For ids above ownServer, it first clears that
        /// id's entries from the previous line-status map. PBXDisconnectedEvent uses the same
        /// CAServerPBXConnectEvent structure type but does no clearing.
        /// </summary>
        public void PBXConnectedEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.CAServerPBXConnectEvent caServerPBXConnectEvent = new CDataStrucPBXEvent.CAServerPBXConnectEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                CaServerPbxConnectEvent objCAServerPBXConnectEvent = (CaServerPbxConnectEvent)clsAbsEvent;
                caServerPBXConnectEvent.ascId = objCAServerPBXConnectEvent.ascId;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][PBXConnectedEvent] serverType: " + caServerPBXConnectEvent.ascId);
                
                //PBX接続イベント時も回線情報をClearする。
                CDataStrucPBXEvent.DeviceLineStatusEvent deviceLineStatusEvent = new CDataStrucPBXEvent.DeviceLineStatusEvent();
                // Only ids greater than ownServer are cleared. The ownServer id itself, or any
                // smaller value, leaves the map untouched. This differs from LANDisconnectedEvent,
                // which clears the whole map for ownServer. For example, an id one above ownServer
                // removes that id's entries, while ownServer removes nothing here.
                if (caServerPBXConnectEvent.ascId > CDataStrucServerInfor.serverType.ownServer)
                {
                    deviceLineStatusEvent.RemoveDataOfPrevDeviceLineStatusMap(caServerPBXConnectEvent.ascId);        //回線状態MAPを解除する。
                }
                // The handle is dropped after the removal and before the notification, so the map
                // is already updated when the subscriber runs.
                deviceLineStatusEvent = null;
            }
            if (CClientEngineClientIF.m_PBXConnectedEvent != null)
            {
                CClientEngineClientIF.m_PBXConnectedEvent(caServerPBXConnectEvent);
            }
        }

        /// <summary>
        /// Mirrors PBXConnectedEvent but leaves the line-status map alone. Only the server id is
        /// forwarded.
        /// </summary>
        public void PBXDisconnectedEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.CAServerPBXConnectEvent caServerPBXConnectEvent = new CDataStrucPBXEvent.CAServerPBXConnectEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                CaServerPbxConnectEvent objCAServerPBXConnectEvent = (CaServerPbxConnectEvent)clsAbsEvent;
                caServerPBXConnectEvent.ascId = objCAServerPBXConnectEvent.ascId;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][PBXDisconnectedEvent] serverType: " + caServerPBXConnectEvent.ascId);
            }
            if (CClientEngineClientIF.m_PBXDisconnectedEvent != null)
            {
                CClientEngineClientIF.m_PBXDisconnectedEvent(caServerPBXConnectEvent);
            }
        }

        /// <summary>
        /// コールバックメッセージ設定状態通知用のコールイベント
        /// </summary>
        public void CallBackMessageEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.CallBackMessageEvent callBackMsgEvent = new CDataStrucPBXEvent.CallBackMessageEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                // The target and originating call numbers, the set flag and the server id are
                // copied. The flag is passed through without interpretation.
                CallBackMessageEvent objCallBackMessageEvent = (CallBackMessageEvent)clsAbsEvent;
                callBackMsgEvent.targetCallNo = objCallBackMessageEvent.targetCallNo;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CallBackMessageEvent] targetCallNo: " + objCallBackMessageEvent.targetCallNo);
                callBackMsgEvent.originatingCallNo = objCallBackMessageEvent.originatingCallNo;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CallBackMessageEvent] originatingCallNo: " + objCallBackMessageEvent.originatingCallNo);
                callBackMsgEvent.callBackSetFlg = objCallBackMessageEvent.callBackSetFlg;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CallBackMessageEvent] callBackSetFlg: " + objCallBackMessageEvent.callBackSetFlg);
                callBackMsgEvent.ascId = objCallBackMessageEvent.ascId;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CALoginStateEvent] ascId: " + objCallBackMessageEvent.ascId);
            }
            if (CClientEngineClientIF.m_CallBackMessageEvent != null)
            {
                CClientEngineClientIF.m_CallBackMessageEvent(callBackMsgEvent);
            }
        }
        
        /// <summary>
        /// 外出メッセージ設定状態通知用のコールイベント
        /// </summary>
        public void AbsentMessageEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.AbsentMessageEvent absentMsgEvent = new CDataStrucPBXEvent.AbsentMessageEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                // The API's umPresenceNo lands in UMPresenceNo. The other three members keep their
                // names across the mapping.
                AbsentMessageEvent objAbsentMessageEvent = (AbsentMessageEvent)clsAbsEvent;
                absentMsgEvent.AbsentMessage = objAbsentMessageEvent.AbsentMessage;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][AbsentMessageEvent] AbsentMessage: " + objAbsentMessageEvent.AbsentMessage);
                absentMsgEvent.ExtensionNumber = objAbsentMessageEvent.ExtensionNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][AbsentMessageEvent] ExtensionNumber: " + objAbsentMessageEvent.ExtensionNumber);
                absentMsgEvent.ascId = objAbsentMessageEvent.ascId;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][AbsentMessageEvent] ascId: " + objAbsentMessageEvent.ascId);
                absentMsgEvent.UMPresenceNo = objAbsentMessageEvent.umPresenceNo;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][AbsentMessageEvent] UMPresenceNo: " + objAbsentMessageEvent.umPresenceNo);
            }
            if (CClientEngineClientIF.m_AbsentMessageEvent != null)
            {
                CClientEngineClientIF.m_AbsentMessageEvent(absentMsgEvent);
            }
        }

        /// <summary>
        /// Copies twelve fields describing one call and forwards them when the delegate is
        /// assigned. These are the connection, calling, device and originator numbers, the
        /// originator name, the feature number and the server id.
        /// </summary>
        public void CallInformationEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.CallInformationEvent callInfoEvent = new CDataStrucPBXEvent.CallInformationEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                // Every copied value, including the originator name, is also written to the info
                // log, one line per field.
                CallInformationEvent objCallInfoEvent = (CallInformationEvent)clsAbsEvent;
                callInfoEvent.connectionCallID = objCallInfoEvent.connectionCallID;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CallInformationEvent] connectionCallID: " + objCallInfoEvent.connectionCallID);
                callInfoEvent.connectionDiallingNumber = objCallInfoEvent.connectionDiallingNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CallInformationEvent] connectionDiallingNumber: " + objCallInfoEvent.connectionDiallingNumber);
                callInfoEvent.connectionDeviceNumber = objCallInfoEvent.connectionDeviceNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CallInformationEvent] connectionDeviceNumber: " + objCallInfoEvent.connectionDeviceNumber);
                callInfoEvent.callingDeviceNumber = objCallInfoEvent.callingDeviceNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CallInformationEvent] callingDeviceNumber: " + objCallInfoEvent.callingDeviceNumber);
                callInfoEvent.callingDiallingNumber = objCallInfoEvent.callingDiallingNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CallInformationEvent] callingDiallingNumber: " + objCallInfoEvent.callingDiallingNumber);
                callInfoEvent.deviceDeviceNumber = objCallInfoEvent.deviceDeviceNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CallInformationEvent] deviceDeviceNumber: " + objCallInfoEvent.deviceDeviceNumber);
                callInfoEvent.deviceDiallingNumber = objCallInfoEvent.deviceDiallingNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CallInformationEvent] deviceDiallingNumber: " + objCallInfoEvent.deviceDiallingNumber);
                callInfoEvent.originatorCallingDevice = objCallInfoEvent.originatorCallingDevice;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CallInformationEvent] originatorCallingDevice: " + objCallInfoEvent.originatorCallingDevice);
                callInfoEvent.originatorCallingNumber = objCallInfoEvent.originatorCallingNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CallInformationEvent] originatorCallingNumber: " + objCallInfoEvent.originatorCallingNumber);
                callInfoEvent.originatorCallingName = objCallInfoEvent.originatorCallingName;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CallInformationEvent] originatorCallingName: " + objCallInfoEvent.originatorCallingName);
                callInfoEvent.featureNumber = objCallInfoEvent.featureNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CallInformationEvent] featureNumber: " + objCallInfoEvent.featureNumber);
                callInfoEvent.ascId = objCallInfoEvent.ascId;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][CallInformationEvent] ascId: " + objCallInfoEvent.ascId);
            }
            if (CClientEngineClientIF.m_CallInformationEvent != null)
            {
                CClientEngineClientIF.m_CallInformationEvent(callInfoEvent);
            }
        }

        /// <summary>
        /// Forwards a conference group's number and status. The status changes type through an enum
        /// cast.
        /// </summary>
        public void ConfGroupStatusEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.ConfGroupStatusEvent objConfGroupStatusEvent = new CDataStrucPBXEvent.ConfGroupStatusEvent();
            
            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                ConfGroupStatusEvent objAPIClspConfGroupStatusEvent = (ConfGroupStatusEvent)clsAbsEvent;
                objConfGroupStatusEvent.GroupNo = objAPIClspConfGroupStatusEvent.GroupNo;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ConfGroupStatusEvent] GroupNo: " + objAPIClspConfGroupStatusEvent.GroupNo);
                // The cast keeps the numeric value: the API status is reinterpreted as
                // CDataStrucMain.ConfGroupStatus. Both enums must therefore give the same numbers
                // to the same states. A value with no matching member is carried over without
                // error.
                objConfGroupStatusEvent.Status = (CDataStrucMain.ConfGroupStatus)objAPIClspConfGroupStatusEvent.Status;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ConfGroupStatusEvent] Status: " + objAPIClspConfGroupStatusEvent.Status);
            }
            if (CClientEngineClientIF.m_ConfGroupStatusEvent != null)
            {
                CClientEngineClientIF.m_ConfGroupStatusEvent(objConfGroupStatusEvent);
            }
        }

        public void ConfGroupFlowStatusEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.ConfGroupFlowStatusEvent objConfGroupFlowStatusEvent = new CDataStrucPBXEvent.ConfGroupFlowStatusEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                ConfGroupFlowStatusEvent objAPIClspConfGroupFlowStatusEvent = (ConfGroupFlowStatusEvent)clsAbsEvent;
                // The API's confGroupNo maps to the internal groupNo. The device number and call
                // id keep their names.
                objConfGroupFlowStatusEvent.groupNo = objAPIClspConfGroupFlowStatusEvent.confGroupNo;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ConfGroupFlowStatusEvent] confGroupNo: " + objAPIClspConfGroupFlowStatusEvent.confGroupNo);
                objConfGroupFlowStatusEvent.deviceNumber = objAPIClspConfGroupFlowStatusEvent.deviceNumber;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ConfGroupFlowStatusEvent] deviceNumber: " + objAPIClspConfGroupFlowStatusEvent.deviceNumber);
                objConfGroupFlowStatusEvent.callID = objAPIClspConfGroupFlowStatusEvent.callID;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ConfGroupFlowStatusEvent] callID: " + objAPIClspConfGroupFlowStatusEvent.callID);
                // As with ConfGroupStatus, this enum cast keeps the number, and a value with no
                // matching CDataStrucMain.ConfFlowStatus member passes through unchecked.
                objConfGroupFlowStatusEvent.flowStatus = (CDataStrucMain.ConfFlowStatus)objAPIClspConfGroupFlowStatusEvent.flowStatus;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][ConfGroupFlowStatusEvent] flowStatus: " + objAPIClspConfGroupFlowStatusEvent.flowStatus);
            }
            if (CClientEngineClientIF.m_ConfGroupFlowStatusEvent != null)
            {
                CClientEngineClientIF.m_ConfGroupFlowStatusEvent(objConfGroupFlowStatusEvent);
            }
        }

        /// <summary>
        /// This is the only handler that wraps the delegate call in try/catch. An exception thrown
        /// by the subscriber is written to the error log and is not passed back to whoever raised
        /// the API event.
        /// </summary>
        public void LocationStatusEvent(CClsAbstractEvent clsAbsEvent)
        {
            //内部構造体を用準備
            CDataStrucPBXEvent.LocationStatusEvent objLocationStatusEvent = new CDataStrucPBXEvent.LocationStatusEvent();

            //Class -> 構造体
            if (clsAbsEvent != null)
            {
                // The location id and status are copied and logged before the guarded block, so
                // they appear in the info log even if the subscriber later fails.
                LocationStatusEvent objAPIClspLocationStatusEvent = (LocationStatusEvent)clsAbsEvent;
                objLocationStatusEvent.locationID = objAPIClspLocationStatusEvent.locationID;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][LocationStatusEvent] locationID: " + objAPIClspLocationStatusEvent.locationID);
                objLocationStatusEvent.status = objAPIClspLocationStatusEvent.status;
                LoggerIF.CEngineLog.writeInfo("[APIResponse][LocationStatusEvent] status: " + objAPIClspLocationStatusEvent.status);
            }
            // The null check sits inside the try block, so both the check and the call are
            // covered. The catch logs ex.ToString(), which includes the stack trace, under the
            // error log rather than the info log.
            try {
                if (CClientEngineClientIF.m_LocationStatusEvent != null)
                {
                    CClientEngineClientIF.m_LocationStatusEvent(objLocationStatusEvent);
                }
            } catch (Exception ex) {
                LoggerIF.CErrorLog.writeError("[APIResponse][LocationStatusEvent]" + ex.ToString());
            }
        }
    }
}
