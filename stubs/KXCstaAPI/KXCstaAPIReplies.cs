// Stand-in for the vendor's KXCstaAPI data types (the API of the PBX / CA server): the reply classes (LINKEDREPLYCALLBACK).
// Written from the engine's use of them (ClientEngine): only the fields the engine reads or writes.
using System.Collections.Generic;
using ClientEngine.DataStructure;

namespace KXCstaAPI
{
    public class GetAbsentMessageListResult : CClsAbstractReply
    {
        public List<GetAbsentMessageResult> AbsentMsgList = new List<GetAbsentMessageResult>();
    }

    public class GetAbsentMessageResult : CClsAbstractReply
    {
        public string absentMessage;
        public int umPresenceNo;
        public string extNumber;
    }

    public class GetAgentLoginStatusResult : CClsAbstractReply
    {
        public List<AgentLoginStatus> listAgentLoginStatus = new List<AgentLoginStatus>();
    }

    public class GetAllSxdpMasterListResult : CClsAbstractReply
    {
        public List<GetAllSxdpMasterResult> SxdpMasterList = new List<GetAllSxdpMasterResult>();
    }

    public class GetBroadcastGroupListResult : CClsAbstractReply
    {
        public List<BroadcastGroupList> listBroadcastGroupList = new List<BroadcastGroupList>();
    }

    public class GetBroadcastGroupMemberResult : CClsAbstractReply
    {
        public List<BroadcastGroupMember> listBroadcastGroupMember = new List<BroadcastGroupMember>();
    }

    public class GetCallInfoResult : CClsAbstractReply
    {
        public int asscID;
        public List<CallInfo> listCallInfo = new List<CallInfo>();
    }

    public class GetCallLogLockListResult : CClsAbstractReply
    {
        public List<GetSystemDataInfoCallLockLog> CallLogLockList = new List<GetSystemDataInfoCallLockLog>();
    }

    public class GetCALoginStateResult : CClsAbstractReply
    {
        public List<CALoginState> listCALoginState = new List<CALoginState>();
    }

    public class GetCAServerCommContactListResult : CClsAbstractReply
    {
        public List<ServerCommContact> CommContact = new List<ServerCommContact>();
    }

    public class GetCAServerDialModResult : CClsAbstractReply
    {
        public DialModInfo DialMod = new DialModInfo();

        public class DialModInfo
        {
            public bool blotherAddedNumber;
            public List<StDialModTable> dialModTable = new List<StDialModTable>();
            public int minimumDigits;
            public string otherAddedNumber;
            public int remove0;
        }
    }

    public class GetCAServerFunctionListResult : CClsAbstractReply
    {
        public List<CAFunction> functionList = new List<CAFunction>();
    }

    public class GetCAServerFunctionNameResult : CClsAbstractReply
    {
        public List<ServerFunctionName> FunctionName = new List<ServerFunctionName>();
    }

    public class GetCAServerLicenseInfoListResult : CClsAbstractReply
    {
        public bool enhancedFeatureAvailable;
    }

    public class GetCAServerMissedCallResult : CClsAbstractReply
    {
        public List<ServerMissedCall> MissedCall = new List<ServerMissedCall>();
    }

    public class GetCAServerNwtDepartmentResult : CClsAbstractReply
    {
        public List<ServerDepartment> Department = new List<ServerDepartment>();
    }

    public class GetCAServerOtherCAServersInfoResult : CClsAbstractReply
    {
        public List<OtherCAServersInfo> OtherCAServers = new List<OtherCAServersInfo>();
    }

    public class GetCAServerScheduleListResult : CClsAbstractReply
    {
        public bool blendFunction;
        public string endFunctionName;
        public List<ServerScheduleList> ScheduleList = new List<ServerScheduleList>();
    }

    public class GetCAServerUserProfileResult : CClsAbstractReply
    {
        public string address;
        public bool bladdress;
        public bool blcaMode;
        public bool blcaStatus;
        public bool blchangeProfile;
        public bool blchangeSpeedial;
        public bool blcompanyName;
        public bool blcontactName;
        public bool bldepartment;
        public bool blemailAddress;
        public bool blfax;
        public bool blfirstName;
        public bool bllastName;
        public bool blmemo;
        public bool blnwkDepartmentNo;
        public bool blphoneHome;
        public bool blphoneMobile;
        public bool blphoneSecretary;
        public bool blpostalCode;
        public bool blsection;
        public bool blurl1st;
        public bool blurl2nd;
        public bool blurl3rd;
        public bool bluserAdministrator;
        public bool blvmNo;
        public int caMode;
        public int caStatus;
        public string companyName;
        public string contactName;
        public string department;
        public string emailAddress;
        public string fax;
        public string firstName;
        public string lastName;
        public string memo;
        public int nwkDepartmentNo;
        public string password;
        public string phoneHome;
        public string phoneMobile;
        public string phoneOffice;
        public string phoneSecretary;
        public string postalCode;
        public string section;
        public string url1st;
        public string url2nd;
        public string url3rd;
        public int userAdministrator;
        public int vmNo;
        public bool blimageFileUseFlag;
        public int imageFileUseFlag;
        public bool blimageFileName;
        public string imageFileName;
        public bool blringFileUseFlag;
        public int ringFileUseFlag;
        public bool blringFileName;
        public string ringFileName;
        public bool blextensionArea;
        public bool blEmailToSMS;
        public string EmailToSMS;
        public bool blServerEnableExchangeScheduleIntegration;
        public bool blUserEnableExchangeScheduleIntegration;
        public bool blExchangeUserAccount;
        public string ExchangeUserAccount;
        public CstaExtensionArea extensionArea = new CstaExtensionArea();
    }

    public class GetCAServerVMInfoResult : CClsAbstractReply
    {
        public List<VMInfoList> listVMInfoList = new List<VMInfoList>();
    }

    public class GetCentralizedVMListResult : CClsAbstractReply
    {
        public List<CentralizedVMList> centralizedVMList = new List<CentralizedVMList>();
    }

    public class GetConfGroupAttendeeListResult : CClsAbstractReply
    {
        public List<ConfGroupAttendeeList> listConfGroupAttendeeList = new List<ConfGroupAttendeeList>();
    }

    public class GetConfGroupListResult : CClsAbstractReply
    {
        public List<ConfGroupList> ConfGroupList = new List<ConfGroupList>();
    }

    public class GetConfGroupMemberListResult : CClsAbstractReply
    {
        public List<ConfGroupMemberList> ConfGroupMemberList = new List<ConfGroupMemberList>();
    }

    public class GetCOSSettingListResult : CClsAbstractReply
    {
        public List<COSSettingList> cosSettingList = new List<COSSettingList>();
    }

    public class GetDeviceLocationResult : CClsAbstractReply
    {
        public int locationID;
    }

    public class GetDoorphoneListResult : CClsAbstractReply
    {
        public List<DoorphoneList> listDoorphoneList = new List<DoorphoneList>();
    }

    public class GetExchangeScheduleKeywordResult : CClsAbstractReply
    {
        public List<ExchangeScheduleKeyword> ExchangeScheduleKeywordList = new List<ExchangeScheduleKeyword>();
    }

    public class GetExtDevDataResult : CClsAbstractReply
    {
        public string absentMessage;
        public int ExtensionGroup;
        public GetFwdDndResult FwdDnd = new GetFwdDndResult();
        public PhonePropertyInfo PhoneProperty = new PhonePropertyInfo();
        public List<AssocIncomGroup> listAssocIncomGroup = new List<AssocIncomGroup>();
        public List<MessageWaiting> listMessageWaiting = new List<MessageWaiting>();

        public class PhonePropertyInfo
        {
            public int lcdColumns;
            public int lcdRows;
            public int numberOfCokeys;
            public int numberOfSoftKeys;
            public int phoneCode;
            public CDataStrucMain.PortType portType;
            public bool spPhone;
        }
    }

    public class GetExtensionGroupListResult : CClsAbstractReply
    {
        public List<ExtensionGroupList> listExtensionGroupList = new List<ExtensionGroupList>();
    }

    public class GetExtensionGroupMemberResult : CClsAbstractReply
    {
        public List<ExtensionGroupMember> listExtensionGroupMemberList = new List<ExtensionGroupMember>();
    }

    public class GetExternalPagerResult : CClsAbstractReply
    {
        public List<ExternalPager> listExternalPager = new List<ExternalPager>();
    }

    public class GetExternalSensorListResult : CClsAbstractReply
    {
        public List<ExternalSensorList> listExternalSensorList = new List<ExternalSensorList>();
    }

    public class GetFeatureListResult : CClsAbstractReply
    {
        public List<FeatureList> listFeatureList = new List<FeatureList>();
    }

    public class GetFwdDNDListResult : CClsAbstractReply
    {
        public List<GetFwdDndResult> FwdDNDList = new List<GetFwdDndResult>();
    }

    public class GetFwdDndResult : CClsAbstractReply
    {
        public string extFwdDiallingNo;
        public bool extFwdStatus;
        public CDataStrucMain.ExtFwdDNDType extType;
        public string intFwdDiallingNo;
        public bool intFwdStatus;
        public CDataStrucMain.IntFwdDNDType intType;
        public string extNumber;
    }

    public class GetICDGroupLoginLogoutStateResult : CClsAbstractReply
    {
        public List<ICDGroupLoginLogoutState> listICDGroupLoginLogoutState = new List<ICDGroupLoginLogoutState>();
    }

    public class GetIncomingGroupListResult : CClsAbstractReply
    {
        public List<IncomingGroupList> listIncomingGroupList = new List<IncomingGroupList>();
    }

    public class GetIncomingGroupMemberResult : CClsAbstractReply
    {
        public List<IncomingGroupMember> listIncomingGroupMember = new List<IncomingGroupMember>();
    }

    public class GetMessageWaitingResult : CClsAbstractReply
    {
        public List<MessageWaiting> listMessageWaiting = new List<MessageWaiting>();
    }

    public class GetNetworkInterfaceDeviceListResult : CClsAbstractReply
    {
        public List<NetworkInterfaceDevice> listNetworkInterfaceDevice = new List<NetworkInterfaceDevice>();
    }

    public class GetPagingGroupResult : CClsAbstractReply
    {
        public List<PagingGroup> listPagingGroup = new List<PagingGroup>();
    }

    public class GetParkDeviceResult : CClsAbstractReply
    {
        public List<ParkDevice> listParkDevice = new List<ParkDevice>();
    }

    public class GetPBXNumberResult : CClsAbstractReply
    {
        public string pbxNumber;
    }

    public class GetRemoteLockListResult : CClsAbstractReply
    {
        public List<GetSystemDataInfoRemoteLock> RemoteLockList = new List<GetSystemDataInfoRemoteLock>();
    }

    public class GetSVMListResult : CClsAbstractReply
    {
        public List<SVMList> listSVMList = new List<SVMList>();
    }

    public class GetSystemDataInfoCallLockLog : CClsAbstractReply
    {
        public int iLock;
        public string extNumber;
    }

    public class GetSystemDataInfoCOSResult : CClsAbstractReply
    {
        public int iCOSLevel;
    }

    public class GetSystemDataInfoRemoteLock : CClsAbstractReply
    {
        public int iLock;
        public string extNumber;
    }

    public class GetSystemDataInfoSxdpMasterResult : CClsAbstractReply
    {
        public string SxdpMasterExtension;
    }

    public class GetSystemDataInfoWakeUp : CClsAbstractReply
    {
        public string extNumber;
        public bool bltime;
        public short hour;
        public short minute;
        public int schedule;
    }

    public class GetSystemIDResult : CClsAbstractReply
    {
        public int systemID;
    }

    public class GetSystemInformationResult : CClsAbstractReply
    {
        public CDataStrucMain.PBXType pbxType;
        public string ctiVersion;
        public string regionCode;
        public string rivision;
        public string softwareVersion;
        public TimeInfo time = new TimeInfo();
    }

    public class GetSystemSpeedDialResult : CClsAbstractReply
    {
        public List<SystemSpeedDial> listSystemSpeedDial = new List<SystemSpeedDial>();
    }

    public class GetTimeServiceResult : CClsAbstractReply
    {
        public CDataStrucMain.TimeServiceMode mode;
    }

    public class GetTrunkGroupListResult : CClsAbstractReply
    {
        public List<TrunkGroupList> listTrunkGroupList = new List<TrunkGroupList>();
    }

    public class GetTrunkGroupMemberResult : CClsAbstractReply
    {
        public List<TrunkGroupMember> listTrunkGroupMember = new List<TrunkGroupMember>();
    }

    public class GetUMGroupListResult : CClsAbstractReply
    {
        public List<UMGroup> listUmGroupList = new List<UMGroup>();
    }

    public class GetUMGroupMemberResult : CClsAbstractReply
    {
        public List<UMGroupMember> listUMGroupMember = new List<UMGroupMember>();
    }

    public class GetVMGroupListResult : CClsAbstractReply
    {
        public List<VMGroupList> listVMGroupList = new List<VMGroupList>();
    }

    public class GetVMGroupMemberResult : CClsAbstractReply
    {
        public List<VMGroupMember> listVMGroupMember = new List<VMGroupMember>();
    }

    public class GetWakeUpListResult : CClsAbstractReply
    {
        public List<GetSystemDataInfoWakeUp> WakeUpList = new List<GetSystemDataInfoWakeUp>();
    }

    public class LdapInfoListResult : CClsAbstractReply
    {
        public List<LdapInfo> ldapInfoList = new List<LdapInfo>();
    }
}
