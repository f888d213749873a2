// Stand-in for the vendor's KXCstaAPI data types (the API of the PBX / CA server): the element, value and request-parameter classes.
// Written from the engine's use of them (ClientEngine): only the fields the engine reads or writes.
using System.Collections.Generic;
using ClientEngine.DataStructure;

namespace KXCstaAPI
{
    public class AgentLoginStatus
    {
        public string icdGroupDialNumber;
        public bool loggedInState;
    }

    public class AssocIncomGroup
    {
        public int assocIncomGroup;
    }

    public class BroadcastGroupList
    {
        public string broadcastGroupName;
        public int broadcastGroupNo;
    }

    public class BroadcastGroupMember
    {
        public string dialingNumber;
        public int groupNo;
    }

    public class CAFunction
    {
        public string absentMessage;
        public int absentMsgType;
        public bool blabsentMessage;
        public bool blchangeForward;
        public bool blChatAvailable;
        public bool blfeatureNumber;
        public bool blfeatureNumberSet;
        public bool blforBothCalls;
        public bool blforwardDnExt;
        public bool blforwardDnInt;
        public bool blforwardingTypeExt;
        public bool blforwardingTypeInt;
        public bool blPHomeAvailable;
        public bool blPMobileAvailable;
        public bool blPOfficeAvailable;
        public bool blPSecretaryAvailable;
        public int changeForward;
        public int featureNumber;
        public string featureNumberSet;
        public int forBothCalls;
        public int forwardDnExt;
        public int forwardDnInt;
        public int forwardingTypeExt;
        public int forwardingTypeInt;
        public string functionName;
        public int locationNo;
        public bool blUMMode;
        public int umPresenceNo;
    }

    public class CallInfo
    {
        public string CallID;
        public string deviceCallNo;
        public CDataStrucMain.LocalConnectionState localCallState;
    }

    public class CALoginState
    {
        public string kmeExtNumber;
        public CDataStrucMain.ExtensionStatus kmeCaType;
    }

    public class CentralizedVMList
    {
        public string device;
        public string vmName;
    }

    public class ConfGroupAttendeeList
    {
        public int GroupNo;
        public string DialingNumber;
        public int memberType;
        public bool blMember;
        public string CallID;
        public int groupFlowStatus;
    }

    public class ConfGroupFunction
    {
        public CDataStrucMain.CONFGROUPTYPE GroupType;
        public int GroupNo;
        public string GroupName;
        public int LocationNo;
        public string DialingNumber;
    }

    public class ConfGroupList
    {
        public int GroupNo;
        public string GroupName;
        public int Status;
        public bool Originator;
        public string DialingNumber;
        public int GroupMode;
    }

    public class ConfGroupMemberList
    {
        public int GroupNo;
        public int Location;
        public string DialingNumber;
    }

    public class COSSettingList
    {
        public int cosNo;
        public bool busyOverrideEnabled;
        public bool managerEnabled;
        public bool broadCastingOperationEnabled;
        public bool callMonitorEnabled;
        public bool dndOverrideEnabled;
        public bool timeServiceSwitchEnabled;
        public bool remoteOperationEnabled;
        public bool chatEnabled;
        public bool CAICDGroupLogOutEnabled;
    }

    public class CstaExtensionArea
    {
        public short length;
        public PresenceWindow presenceWindow = new PresenceWindow();
        public short type;
        public short version;
    }

    public class DeviceCallStatusEvent
    {
        public CDataStrucMain.DeviceCallStatusAction action;
        public CDataStrucMain.DeviceIDType deviceIDType;
        public int deviceNumber;
        public string dialingNumber;
        public CDataStrucMain.DeviceLineStatus lineStatus;
        public int parkArea;
        public string parkCallID;
        public CDataStrucMain.DeviceCallStatusType statusType;
    }

    public class DoorphoneList
    {
        public int deviceNumber;
        public string doorPhoneNo;
        public string memberName;
    }

    public class ExchangeScheduleKeyword
    {
        public int priority;
        public bool blscheduleKeyword;
        public string scheduleKeyword;
        public bool bllocationNo;
        public int locationNo;
    }

    public class ExtensionGroupList
    {
        public string extGroupName;
        public int extGroupNo;
        public int tenantNo;
    }

    public class ExtensionGroupMember
    {
        public int deviceNo;
        public string deviceNumber;
        public int extGroupNo;
        public string memberName;
        public int numberOfBch;
        public string psNo;
    }

    public class ExternalPager
    {
        public int deviceNumber;
        public string extensionNo;
        public bool status;
    }

    public class ExternalSensorList
    {
        public int deviceNumber;
        public string memberName;
        public string sensorNo;
    }

    public class FeatureList
    {
        public string featureDigits;
        public int featureNo;
        public bool flg;
    }

    public class GetAllSxdpMasterResult
    {
        public string extensionNumber;
        public string SxdpMasterExtension;
    }

    public class ICDGroupLoginLogoutState
    {
        public string extNumber;
        public bool loginState;
    }

    public class IncomingGroupList
    {
        public char acdMode;
        public string extNumber;
        public int groupDeviceNumber;
        public int groupType;
        public string incomingGroupName;
        public int incomingGroupNo;
    }

    public class IncomingGroupMember
    {
        public string extNumber;
        public string groupDeviceNumber;
    }

    public class LdapInfo
    {
        public string addField1;
        public string addField2;
        public string addField3;
        public bool bladdField1;
        public bool bladdField2;
        public bool bladdField3;
        public string ldapAddress;
        public int locationNo;
        public string password;
        public string userName;
    }

    public class MessageWaiting
    {
        public string diallingNumber;
    }

    public class NetworkInterfaceDevice
    {
        public int deviceNumber;
        public int locationID;
        public bool status;
    }

    public class OtherCAServersInfo
    {
        public bool bCAServerFeatureNo;
        public int CAServerFeatureNo;
        public string CAServerIPAddress;
        public string CAServerLoginPassword;
        public string CAServerName;
        public int CAServerPortNo;
    }

    public class PagingGroup
    {
        public int deviceNumber;
        public bool status;
    }

    public class ParkDevice
    {
        public int areaNumber;
        public int parkDevID;
    }

    public class PresenceWindow
    {
        public bool blextension;
        public int duration;
        public string extensionNo;
        public int contactType;
    }

    public class ServerCommContact
    {
        public string phoneOffice;
    }

    public class ServerDepartment
    {
        public string departmentName;
        public int iLocation;
    }

    public class ServerFunctionName
    {
        public string functionName;
        public int Location;
    }

    public class ServerMissedCall
    {
        public bool blcallerName;
        public bool blcallerNumber;
        public bool blcallFor;
        public bool blconnectionDuration;
        public bool blmemo;
        public bool blringingTime;
        public int callCondition;
        public string callerName;
        public MemoInfo memo = new MemoInfo();
        public string callerNumber;
        public int callFor;
        public int connectionDuration;
        public TimeInfo connectionEnd = new TimeInfo();
        public TimeInfo connectionStart = new TimeInfo();
        public int kind;
        public int ringingTime;

        public class MemoInfo
        {
            public AdditionalDataInfo additionalData = new AdditionalDataInfo();
            public short version;

            public class AdditionalDataInfo
            {
                public CallType CallType;
                public bool blnetworkCallFlag;
                public bool bltrunkGroupMember;
                public int trunkGroupMember;
                public int callerDeviceNo;
            }
        }
    }

    public class ServerScheduleList
    {
        public bool blendTime;
        public TimeInfo endTime = new TimeInfo();
        public string functionName;
        public int scheduleNo;
        public TimeInfo startTime = new TimeInfo();
    }

    public class SetExchangeScheduleKeyword
    {
        public int priority;
        public bool blscheduleKeyword;
        public ScheduleKeywordInfo scheduleKeyword = new ScheduleKeywordInfo();
        public bool bllocationNo;
        public int locationNo;

        public class ScheduleKeywordInfo
        {
            public short length;
            public string Keyword;
        }
    }

    public class StDialModTable
    {
        public string addedNumber;
        public bool bladdedNumber;
        public bool blnumberToRemove;
        public int locationNo;
        public int numberToRemove;
    }

    public class SVMList
    {
        public string diallingNumber;
        public string memberName;
    }

    public class SystemSpeedDial
    {
        public string registeredDigits;
        public int serialNumber;
        public string speedDialName;
    }

    public class TimeInfo
    {
        public short day;
        public short hour;
        public short millisec;
        public short mindiff;
        public short minute;
        public short month;
        public short second;
        public byte utc;
        public short year;
    }

    public class TrunkGroupList
    {
        public int tenantNo;
        public string trunkGroupName;
        public int trunkGroupNo;
    }

    public class TrunkGroupMember
    {
        public string coNo;
        public int deviceNumber;
        public string memberName;
        public int trunkGroupNo;
    }

    public class UMGroup
    {
        public string diallingNumber;
        public string memberName;
    }

    public class UMGroupMember
    {
        public string dialingNumber;
        public string grpDiallingNumber;
    }

    public class VMGroupList
    {
        public string diallingNumber;
        public string memberName;
        public int vmType;
    }

    public class VMGroupMember
    {
        public string dialingNumber;
        public string grpDiallingNumber;
    }

    public class VMInfoList
    {
        public string ipAddress;
        public string vmNumber;
        public string vmName;
    }
}
