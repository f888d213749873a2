// Stand-in for the vendor's KXCstaAPI data types (the API of the PBX / CA server): the event classes (EVENTCALLBACK).
// Written from the engine's use of them (ClientEngine): only the fields the engine reads or writes.
using System.Collections.Generic;
using ClientEngine.DataStructure;

namespace KXCstaAPI
{
    public class AbsentMessageEvent : CClsAbstractEvent
    {
        public string AbsentMessage;
        public string ExtensionNumber;
        public int ascId;
        public int umPresenceNo;
    }

    public class AgentLoginStatusEvent : CClsAbstractEvent
    {
        public string extensionNo;
        public string icdGroupDialNumber;
        public int status;
    }

    public class AllAgentLoginStatusEvent : CClsAbstractEvent
    {
        public CDataStrucMain.SegmentType agentStateSegment;
        public byte[] agentState;
    }

    public class APIErrorInfoEvent : CClsAbstractEvent
    {
        public int requestID;
        public APIErrorInfoType errorType;
    }

    public class BackInServiceEvent : CClsAbstractEvent
    {
        public int deviceIDType;
        public int deviceNumber;
        public string dialingNumber;
    }

    public class ButtonPressEvent : CClsAbstractEvent
    {
        public int button;
        public string buttonLabel;
        public string extensionNo;
    }

    public class CallBackMessageEvent : CClsAbstractEvent
    {
        public string targetCallNo;
        public string originatingCallNo;
        public bool callBackSetFlg;
        public int ascId;
    }

    public class CallBackNotificationEvent : CClsAbstractEvent
    {
        public int deviceIDType;
        public string deviceNumber;
        public string dialingNumber;
        public int ID;
        public int prompted;
    }

    public class CallInformationEvent : CClsAbstractEvent
    {
        public string connectionCallID;
        public string connectionDiallingNumber;
        public int connectionDeviceNumber;
        public int callingDeviceNumber;
        public string callingDiallingNumber;
        public int deviceDeviceNumber;
        public string deviceDiallingNumber;
        public string originatorCallingDevice;
        public string originatorCallingNumber;
        public string originatorCallingName;
        public int featureNumber;
        public int ascId;
    }

    public class CallStatusChangedEvent : CClsAbstractEvent
    {
        public CallStatusEvent eventType;
        public ConnectionIDInfo connectionID1 = new ConnectionIDInfo();
        public ConnectionIDInfo connectionID2 = new ConnectionIDInfo();
        public string subjectDevice1;
        public CDataStrucMain.LocalConnectionState localConnectionState1;
        public CDataStrucCallStatusEvent.CallStatus callStatus;
        public string confConnectCallID;
        public ConferenceConnectionsInfo conferenceConnections = new ConferenceConnectionsInfo();
        public CDataStrucCallStatusEvent.EventCause eventCause;
        public string kmeAdditionalDataPrivateCallId;
        public string callingDevice;
        public string calledDevice;
        public string redirectionDevice;
        public string networkCallingDevice;
        public string networkCalledDevice;
        public string didNumber;
        public string didName;
        public int associatedCallingDevice;
        public int associatedCalledDevice;
        public string consultedDevice;
        public string consultedName;
        public int broadcastGroupNo;
        public int confGroupNo;
        public CDataStrucCallStatusEvent.CallDetail callDetails;
        public string networkCalledName;
        public string networkCalledNumber;
        public string networkCallingName;
        public string networkCallingNumber;
        public int callingDeviceNumber;
        public int calledDeviceNumber;
        public int featureNumber;
        public string subjectDevice2;
        public int parkedDevNo;
        public CDataStrucMain.LocalConnectionState localConnectionState2;
        public CDataStrucCallStatusEvent.HoldType holdType;
        public TransferConnectionsInfo transferConnections = new TransferConnectionsInfo();
        public string unconferencingDevice;
        public string primaryNumber;
        public string secondaryNumber;

        public class ConnectionIDInfo
        {
            public string callID;
            public int deviceNumber;
            public string diallingNumber;
        }

        public class ConferenceConnectionsInfo
        {
            public int associatedNIDDeviceDeviceNo1;
            public int associatedNIDDeviceDeviceNo2;
            public int associatedNIDDeviceDeviceNo3;
            public string associatedNIDDeviceDiallingNo1;
            public string associatedNIDDeviceDiallingNo2;
            public string associatedNIDDeviceDiallingNo3;
            public int endpointDeviceDeviceNo1;
            public int endpointDeviceDeviceNo2;
            public int endpointDeviceDeviceNo3;
            public string endpointDeviceDiallingNo1;
            public string endpointDeviceDiallingNo2;
            public string endpointDeviceDiallingNo3;
            public int newConnectionDeviceNo1;
            public int newConnectionDeviceNo2;
            public int newConnectionDeviceNo3;
            public string newConnectionDiallingNo1;
            public string newConnectionDiallingNo2;
            public string newConnectionDiallingNo3;
            public int oldConnectionDeviceNo1;
            public int oldConnectionDeviceNo2;
            public int oldConnectionDeviceNo3;
            public string oldConnectionDiallingNo1;
            public string oldConnectionDiallingNo2;
            public string oldConnectionDiallingNo3;
        }

        public class TransferConnectionsInfo
        {
            public int associatedNIDDeviceNo1;
            public int associatedNIDDeviceNo2;
            public string associatedNIDNumber1;
            public string associatedNIDNumber2;
            public int endpointDeviceNo1;
            public int endpointDeviceNo2;
            public string endpointNumber1;
            public string endpointNumber2;
            public string newConnectCallID1;
            public string newConnectCallID2;
            public int newConnectDeviceNo1;
            public int newConnectDeviceNo2;
            public string newConnectNumber1;
            public string newConnectNumber2;
            public string oldConnectCallID1;
            public string oldConnectCallID2;
            public int oldConnectDeviceNo1;
            public int oldConnectDeviceNo2;
            public string oldConnectNumber1;
            public string oldConnectNumber2;
        }
    }

    public class CALoginStateEvent : CClsAbstractEvent
    {
        public string extensionNo;
        public CDataStrucMain.ExtensionStatus caType;
        public int ascId;
    }

    public class CALogoutEvent : CClsAbstractEvent
    {
        public int abortType;
        public int serverType;
    }

    public class CAServerContactAvailabilityEvent : CClsAbstractEvent
    {
        public bool blChatAvailable;
        public bool blPHomeAvailable;
        public bool blPMobileAvailable;
        public bool blPOfficeAvailable;
        public bool blPSecretaryAvailable;
        public string diallingNumber;
        public int asscID;
    }

    public class CAServerDataChangedEvent : CClsAbstractEvent
    {
        public int dataType;
        public string diallingNumber;
        public CAFunction functionName = new CAFunction();
        public int userDataType;
        public GetCAServerUserProfileResult userProfile = new GetCAServerUserProfileResult();
        public int asscID;
    }

    public class CaServerPbxConnectEvent : CClsAbstractEvent
    {
        public int ascId;
    }

    public class CAServerRestartEvent : CClsAbstractEvent
    {
        public int ascId;
    }

    public class ConfGroupFlowStatusEvent : CClsAbstractEvent
    {
        public int confGroupNo;
        public string deviceNumber;
        public string callID;
        public int flowStatus;
    }

    public class ConfGroupStatusEvent : CClsAbstractEvent
    {
        public int GroupNo;
        public int Status;
    }

    public class DeviceCallStatusEventResult : CClsAbstractEvent
    {
        public List<DeviceCallStatusEvent> ListDeviceCallStatusEvent = new List<DeviceCallStatusEvent>();
    }

    public class DeviceLineStatusEvent : CClsAbstractEvent
    {
        public CDataStrucMain.SegmentType lineStatusSegment;
        public byte[] lineInfo;
        public int asscID;
    }

    public class DeviceServiceStatusEvent : CClsAbstractEvent
    {
        public int cabinet;
        public int deviceIDType;
        public int deviceNumber;
        public string dialingNumber;
        public int sourceType;
        public int status;
    }

    public class ICDGroupMonitorEvent : CClsAbstractEvent
    {
        public string icdGroupDialNumber;
        public int longestWaitTime;
        public int waitingCalls;
    }

    public class ICDGroupReportEvent : CClsAbstractEvent
    {
        public int averageAnswerTime;
        public string icdGroupDialNumber;
        public int totalCall;
        public int totalLostCalls;
        public int totalOverflow;
        public TimeInfo measureStartTime = new TimeInfo();
    }

    public class LANDisconnectedEvent : CClsAbstractEvent
    {
        public int abortType;
        public int ascId;
    }

    public class LocalAlarmEvent : CClsAbstractEvent
    {
        public string message;
    }

    public class LocationStatusEvent : CClsAbstractEvent
    {
        public int locationID;
        public int status;
    }

    public class MessageWaitingEvent : CClsAbstractEvent
    {
        public string deviceForMessageCallNo;
        public bool messageWaitingOnFlg;
        public string targetCallNo;
    }

    public class OutOfServiceEvent : CClsAbstractEvent
    {
        public int deviceIDType;
        public int deviceNumber;
        public string dialingNumber;
    }

    public class RingStatusEvent : CClsAbstractEvent
    {
        public string CallID;
        public string devCallNo;
        public int ringMode;
    }

    public class ServiceCompletionFailureEvent : CClsAbstractEvent
    {
        public string connectionCallID;
        public string connectionDiallingNumber;
        public string deviceDiallingNumber;
    }

    public class SystemDataChangedEvent : CClsAbstractEvent
    {
        public CDataStrucMain.SystemDataChangedType changedType;
        public CDataStrucMain.DeviceDatatype deviceData;
        public int deviceNumber;
        public string dialingNumber;
        public CDataStrucMain.SystemDataType systemData;
        public int asscID;
    }
}
