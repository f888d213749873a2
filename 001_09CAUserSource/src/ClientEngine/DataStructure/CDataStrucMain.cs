/*
 * Holds the shared constants, enumerations and field-only classes that the client engine's PBX
 * request and reply types build on; none of it has methods or logic. BasePBX supplies an ascId,
 * and CommonReturn adds the request result, failure kind and request id; the reply classes in
 * CDataStrucPBXControl derive from these and use the enums declared here. Many enums take their
 * numbers from declaration order, so member order is part of their meaning, while others fix
 * explicit numbers with gaps.
 */
using System;
using System.Runtime.InteropServices;

namespace ClientEngine.DataStructure
{
    /// <summary>
    /// Acts only as a container: every type and constant sits inside it, so outside code refers to
    /// them as CDataStrucMain.Name.
    /// </summary>
    public class CDataStrucMain
    {
        //----pbx types
        public const int MAX_TENANT_NO = 32;
        /// <summary>
        /// The header opens a brace and the footer closes one, so text placed between the two
        /// yields a balanced brace list. Being const, both strings are copied into calling
        /// assemblies at compile time, so changing them needs those assemblies rebuilt.
        /// </summary>
        public const string pbxtypes_header = "{ 1 3 12 2 1019 1 1 1 2 ";
        public const string pbxtypes_footer = " }";

        /// <summary>
        /// CAS_EVENT_API_RESPONSE_STATUS_DATA
        /// </summary>
        public class BasePBX
        {
            /// <summary>
            /// Starts at 0 on every new instance until a caller sets it; CommonReturn and every
            /// reply class built on it inherit this field.
            /// </summary>
            public int ascId = 0;
        }

        /// <summary>
        /// A new instance reads as reqResult RequestComplete and FailureType NotUse, because both
        /// enums have those members at 0. A reply whose fields were never filled therefore looks
        /// like a success.
        /// </summary>
        public class CommonReturn : BasePBX
        {
            public CDataStrucMain.RequestCommonResult reqResult;
            public CDataStrucMain.UniversalFailureType FailureType;
            public int reqId;
        }

        /// <summary>
        /// Date and time parts are held as separate shorts, with utc as a single byte. All of them
        /// start at 0, so an unset instance has month 0 and day 0, which would make the DateTime
        /// constructor throw if passed to it directly.
        /// </summary>
        public class CATimeInfo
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

        /// <summary>
        /// GroupType defaults to GROUPNAME, the 0 member of CONFGROUPTYPE, and GroupNo and
        /// LocationNo default to 0 until set.
        /// </summary>
        public class ConfGroupFunction
        {
            public string DialingNumber;
            public string GroupName;
            public int GroupNo;
            public CONFGROUPTYPE GroupType;
            public int LocationNo;
        }

        //----system management
        public enum RequestCommonResult { RequestComplete, RequestFail, LinkResult, RequestTimeOut };                               //0:Request OK 1:Request NG 2:Link Result 3:Request Time Out
        /// <summary>
        /// CSTA_OK is 0 and so is also default(ErrorCode); an unset value of this type reads as OK,
        /// not CSTA_NG.
        /// </summary>
        public enum ErrorCode { CSTA_NG = -1, CSTA_OK = 0 };
        /// <summary>
        /// Values come from position: CALogin is 0 and each later member is one more, so the
        /// trailing numbers are only notes. Inserting or removing a member shifts every member
        /// after it, which changes any value already stored or exchanged as a number and leaves
        /// those notes out of step. Adding only at the end, before Error, keeps earlier values
        /// unchanged. Error is pinned to -1, so it never collides with a positional value.
        /// </summary>
        public enum APIFunctonList
        {
            CALogin,                            //0
            GetSystemInformation,
            GetCALoginState,
            GetTimeService,                     //3
            StartCAMonitor,
            StartMonitor,
            DialDigit,
            AnswerCall,
            ClearConnection,
            MakeCall,
            GetSystemID,                        //10
            GetFeatureList,
            GetTrunkGroupList,
            GetTrunkGroupMember,
            GetExtensionGroupList,
            GetExtensionGroupMember,
            GetIncomingGroupList,           
            GetIncomingGroupMember,             //17
            CALogout,                           //18
            CallBack,                           //19
            CallWaiting,                        //20
            DNDOverride,                        //21
            GetVMGroupList,                     //22
            GetVMGroupMember,                   //23
            GetDoorphoneGroupList,              //24
            GetExternalSensorList,              //25
            GetSVMList,                         //26
            GetAbsentMessage,                   //27
            GetFwdDnd,                          //28
            GetSystemSpeedDial,                 //29
            SetCAIPAddress,                     //30
            GetBroadcastGroupList,
            GetBroadcastGroupMember,
            GetMessageWaiting,                  //33
            GetICDGroupLoginLogoutState,        //34
            GetSupervisorReport,                //35
            GetExtDevData,                      //36
            GetParkDevice,                      //37
            LeaveMessageWaiting,

            //Change Login Password
            ChangeLoginPassword,                //39

            //Absent Message
            SetAbsentMessage,                   //40

            //Forward/DND
            SetFwdDnd,                          //41

            //System speed dial
            SetSystemSpeedDial,                 //42

            //For call Pickup
            CallPickup,                         //43
            GetCallInfo,                        //44
            PrepareTransfer,                   //45
            TransferCall,                       //46
            HoldCall,                           //47
            PrepareConference,                   //48
            ConferenceCall,                     //49
            ParkCall,                           //50
            TransferToVM,                       //51
            TwoWayRec,                          //52
            SendDTMF,                           //53
            SendFlash,                          //54
            SplitCall,                          //55
            RetrieveCall,                       //56
            ParkRetrieve,                       //57
            DoorOpen,                           //58
            TollChange,                         //59

            //Time Service
            SetTimeService,                     //60
            GetCAIPAddress,                     //61
            DeleteMessageWaiting,               //62

            //----NT500w function add 2012-08-24----
            RedirectCall,                       //63
            ListenIn,                           //64
            BusyOverride,                       //65
            TakeOver,                           //66
            //--------------------------------------

            //Agent Login/Logout
            GetAgentLoginStatus,                //67
            ICDGroupLogin,                      //68
            ICDGroupLogout,                     //69
            GetCAEnabledICDGroupList,           //70
            //Agent Supervisor
            StartMonitorICDGroup,               //71
            StopMonitorICDGroup,                //72
            ResetReportICDGroup,                //73

            GetCALoginStateForBasicModeChat,    //74
            GetPagingGroup,                     //75
            GetExternalPager,                   //76
            SetWrapUp,                          //77
            CancelWrapUp,                       //78

            //Common Contact Setting
            GetCAServerComContactList,          //79
            SetCAServerComContactList,          //80
            GetCAServerFunctionList,            //81
            SetCAServerFunctionList,            //82
            GetCAServerDataRevision,            //83
            GetCAServerSystemAlarm,             //84
            GetCAServerVMInfo,                  //85
            GetCAServerDialModification,        //86
            SetCAServerWebLogonSecurity,        //87
            CAServerVerifyLogin,                //88
            SetCAServerUserProfile,             //89
            GetCAServerUserProfile,             //90
            GetCAServerNetworkDepartment,       //91
            GetCAServerScheduleList,            //92

            GetSystemDataInfoWakeUp,            //93
            GetSystemDataInfoCallLockLog,       //94
            GetSystemDataInfoRemoteLock,        //95
            SetSystemDataInfoWakeUp,            //96
            SetSystemDataInfoRemoteLock,        //97
            SetSystemDataPasswordClear,         //98
            SetSystemDataPasswordClearList,     //99
            GetCAServerMissedCall,              //100
            GetCAServerOtherCAServersInfo,      //101
            SetCAServerFunctionName,                    //102
            GetCAServerFunctionName,                    //103

            GetAllTenantSystemSpeedDial,                //104
            CallBackInvoke,                             //105
            SetCAServerScheduleList,                    //106

            ButtonPress,						// 107
            GetCAServerLdapInfo,                        //108
            SetCAServerLdapInfoList,                    //109

            GetAllAbsentMessage,                        //110
            GetAllFwdDnd,                               //111
            GetAllWakeup,                               //112
            GetAllCallLockLog,                          //113
            GetAllRemoteLock,                           //114

            GetAllTenantSpeedDialRevision,              //115
            GetCOSManagerSetting,                       //116
            GetSystemDataInfoCOS,                       //117
            CAServerCOSManagerSetting,                  //118
            StopMonitor,                                //119
            GetSystemDataInfoCOSSetting,                //120

            GetSystemDataInfoCentralizedVM,             //121
            StartConfGroupMonitor,                      //122
            StopConfGroupMonitor,                       //123
            GetConfGroupCallMode,                       //124
            GetConfGroupList,                           //125
            GetConfGroupMemberList,                     //126
            SetConfGroupFunctionList,                   //127
            SetConfGroupFlowStatus,                     //128
            GetConfGroupAttendeeList,                   //129

            GetSystemDataInfoPbxNumber,                 //130
            GetCAServerLicenseInfo,                     //131

            GetNetworkServerID,                         //132
            GetSystemDataInfoSxdpMaster,                //133
            GetAllSxdpMasterExtension,                  //134
            GetCAServerVersion,                         //135
            GetUMGroupList,                             //136
            GetUMGroupMember,                           //137
            GetDeviceLocation,                          //138
            GetNetworkInterfaceDeviceList,              //139
            GetExchangeScheduleKeywordResult,           //140
            SetExchangeScheduleKeywordResult,           //141         
            /// <summary>
            /// BatchFeatureControl is the last positional member, at 142. A member placed after
            /// Error = -1 without its own initializer would get 0, the same value as CALogin.
            /// </summary>
            BatchFeatureControl,                        //142

            //For API Error
            Error = -1

        }
        /// <summary>
        /// The seven members are numbered 0 to 6 from their order, with Encode_NG at 0.
        /// </summary>
        public enum APIErrorInfoType
        {
            Encode_NG,
            Decode_NG,
            MemoryLack,
            Result_TimeOut,
            Reply_TimeOut,
            Event_TimeOut,
            RORJ_Reception

        }
        /// <summary>
        /// Every member has an explicit number, so moving lines doesn't change values, but the list
        /// is not in numeric order. Password_notAssigned (151) sits between 101 and 102, and
        /// Server_busy (153) comes before Invalid_Version (152). A new member without an
        /// initializer takes the previous line's value plus one. Placed right after
        /// Password_notAssigned it would be 152 and silently share Invalid_Version's value, which
        /// C# permits.
        /// </summary>
        public enum CALoginError
        {

            no_definition = 100,
            Extnumber_notMatch = 101,
            Password_notAssigned = 151,
            Invalid_password = 102,
            Password_locked = 103,
            Invalid_extSetting = 104,
            Maxloginnumber_over = 105,
            License_notEnough = 106,
            Incompatible_TCPPort = 107,
            Not_MasterPBX = 108,
            Unavailable_NSX_CAType = 109,
            Server_busy = 153,
            Invalid_Version = 152,
            TDEMS_SUPERVISOR_Not_Support = 154,
            TDEL_SUPERVISOR_Not_Support = 155,
            NCPMS_SUPERVISOR_Not_Support = 156,
            SUPERVISOR_Not_Support = 157,
            /// <summary>
            /// default(CALoginError) is 0, which is no named member because the lowest is 100, so
            /// an unset field of this type matches none of these cases.
            /// </summary>
            OK = 200,
            API_Fail = 300,
            Unknown = 999

        }
        /// <summary>
        /// The numbers are explicit, 0 to 5 in order, so the default value is MANAGER_ENABLE.
        /// </summary>
        public enum PCMCIF_COSMANAGER_RESULT
        {
            MANAGER_ENABLE = 0,
            MANAGER_DISABLE = 1,
            PARAM_ERROR = 2,
            CONNECTION_ERROR = 3,
            DATARETRIEVE_ERROR = 4,
            UNKNOWN_ERROR = 5,
        }
        /// <summary>
        /// MsgTypeNSX follows MsgTypeBasic and so is 1.
        /// </summary>
        public enum LoginErrMsgType
        {
            MsgTypeBasic = 0,
            MsgTypeNSX,
        }
        //common
        public enum RequestType { Normal, ExtensionSetting, PickupCall, DTMFButton}
        /// <summary>
        /// Error is 2 here, after the two positional members; AbortType.Error below is also 2.
        /// </summary>
        public enum RingMode { Ringing, NotRinging, Error };                //Ring
        public enum TimeServiceMode { Day, Lunch, Break, Night };           //0:Day 1:Lunch 2:Break 3:Night
        public enum AbortType { U_ABRT, P_ABRT,Error};                      //CALogout end event

        //ICD function
        public enum AgentState { Ready, NotReady, Busy, WorkingAfterCall };         //Agent state type
        /// <summary>
        /// None is -1, but default(AgentLoginStatus) is 0, which is Logout, so a field never
        /// assigned reads as Logout rather than None.
        /// </summary>
        public enum AgentLoginStatus { None=-1, Logout=0, Login=1 , Error=2 };      //Agent login state
        public enum SlotType { PhysicalSlot, VirtualSlot, Error }
        /// <summary>
        /// NotUse is 0, the default, so CommonReturn.FailureType shows NotUse until something sets
        /// it.
        /// </summary>
        public enum UniversalFailureType { NotUse,PbxserviceNotSupported};

        //full CA server
        public enum DeviceDatatype
        {
            /// <summary>
            /// The first three members hold 0, 1 and 2, which keeps AbsentMessage at 3 and the
            /// later members at their numbers. Removing them would renumber everything below.
            /// </summary>
            WakeUP,             //do not use
            RemoteStationLock,  //do not use          
            CallLogLock,        //do not use
            AbsentMessage,
            ForwardDND,
            COS,
            ExtName,
            AssocExtGroup,
            Fcokey,          
            SXDPMaster,                     
        }

        //AbsentMessage
        public enum CharacterType
        {
            /// <summary>
            /// Single is 0, Wide 1 and NSAbsentMessage 2, from their order.
            /// </summary>
            Single,
            Wide,
            NSAbsentMessage,
        }

        //extension type
        public enum ExtFwdDNDType
        {
            /// <summary>
            /// Only the listed numbers are named, and 0 is not among them, so
            /// default(ExtFwdDNDType) holds 0 rather than NoData. Each value is one more than the
            /// matching IntFwdDNDType member: 4 and 3, 6 and 5, 8 and 7, 11 and 10, 14 and 13.
            /// </summary>
            NoData = -1,
            BusyExt = 4,
            NoAnsExt = 6,
            ImmExt = 8,
            DNDExt = 11,
            BusyNoAnswerExt = 14
        }

        /// <summary>
        /// Same shape as ExtFwdDNDType with every value one lower except NoData, which is -1 in
        /// both. Here too the default 0 names no member.
        /// </summary>
        public enum IntFwdDNDType
        {
            NoData = -1,
            BusyInt = 3,
            NoAnsInt = 5,
            ImmInt = 7,
            DNDInt = 10,
            BusyNoAnswerInt = 13
        }

        /// <summary>
        /// Values are positional from Wired1 at 0: External2 is 12 and Wired3 to Wired9 run 13 to
        /// 19, so the Wired members are not contiguous by number.
        /// </summary>
        public enum SegmentType
        {
            Wired1,
            Wired2,
            Wireless,
            External,            
            User1,
            User2,
            User3,
            User4,
            User5,
            User6,
            User7,
            User8,
            External2,
            Wired3,
            Wired4,
            Wired5,
            Wired6,
            Wired7,
            Wired8,
            Wired9,
            /// <summary>
            /// Wireless2 jumps to 100 and the rest follow up to Wireless6 at 104, leaving 20 to 99
            /// unnamed.
            /// </summary>
            Wireless2 = 100,
            Wireless3,
            Wireless4,
            Wireless5,
            Wireless6
        }

        /// <summary>
        /// Values 0 to 9 come from order, and cbridge is pinned to 30. Inserting a member above
        /// opeConsoleTrial would shift the numbers listed below.
        /// </summary>
        public enum ExtensionStatus
        {
            logout,
            basic,
            pro,
            proTrial,
            opeConsole,
            iCDsupervisor,
            nt400,
            mobile,
            network,
            opeConsoleTrial,
            cbridge = 30

            //0: Not logged in
            //1: Basic Client
            //2: Pro
            //3: Pro(Trial)
            //4: Operator Console
            //5: ICD Group Supervisor
            //6: NT400
            //7: CAMobile
            //8: NSX
            //9: Operator Console(Trial)
            //30: CBridge
        }

        /// <summary>
        /// Numbering starts at 1, so the default 0 is no member.
        /// </summary>
        public enum DeviceIDType
        {
            PbxdialingNumber_chosen = 1,
            PbxdeviceNumber_chosen = 2
        }

        /// <summary>
        /// LineStatus is 1 and ParkStatus 2; 0 is unnamed.
        /// </summary>
        public enum DeviceCallStatusType
        {
            LineStatus = 1,
            ParkStatus = 2,
        }

        public enum RequestNetworkType
        {
            Normal,
            Basic,
            Trial

        }
        /// <summary>
        /// Parkin is 0 and so is also the default.
        /// </summary>
        public enum DeviceCallStatusAction
        {
            Parkin = 0,
            Parkout = 1,
        }

        /// <summary>
        /// Shares 0 to 2 with LineStatus (Idle, Ring, Busy), but 3 is Hold here and NotUse there,
        /// and only LineStatus has -1. A cast between the two therefore maps Hold onto NotUse.
        /// </summary>
        public enum DeviceLineStatus { Idle, Ring, Busy, Hold }
        /// <summary>
        /// Values run by position from Null at 0 to Fail at 6.
        /// </summary>
        public enum LocalConnectionState { Null, Initiated, Alarting, Connected, Hold, Queued, Fail }
        /// <summary>
        /// The numbers are explicit with gaps: 5 to 7, 9, 11 and 15 to 19 are unnamed. A cast from
        /// an unlisted int still succeeds and yields an unnamed value.
        /// </summary>
        public enum PortType
        {
            None = 0,
            SLT = 1,
            APT = 2,
            OldDPT = 3,
            NewDPT = 4,
            ISDN = 8,
            PS = 10,
            IPPT = 12,
            IPPTP2P = 13,
            SIP = 14,
            UT = 20,
            SIPDECT = 21
        }

        /// <summary>
        /// NotReady is -1, then Idle 0, Ring 1, Busy 2 and NotUse 3; the default is Idle.
        /// </summary>
        public enum LineStatus { NotReady = -1, Idle, Ring, Busy, NotUse } //Line State

        //agent management
        public enum AppTitle { CA_PCConsole=2, CA_PCPhone, CA_Basic, CA_ProTrial, CA_Pro, CA_OperatorConsole, CA_ICDGroupSupervisor, NT400, CAMobile, CA_Network,CA_OperatorConsoleTrial,
        /// <summary>
        /// The first group runs from CA_PCConsole at 2 to CA_OperatorConsoleTrial at 12, and the
        /// second from ThinClientBasic at 100 to ThinClientConsoleTrial at 105. Similarly named
        /// members of ExtensionStatus carry different numbers (CA_Basic is 4 while basic is 1), so
        /// one cannot be cast to the other.
        /// </summary>
        ThinClientBasic=100, ThinClientProTrial, ThinClientPro, ThinClientConsole, ThinClientSupervisor, ThinClientConsoleTrial };

        //ECI
        public enum PBXType { TDA100, TDA200, TDA30, TDA50, TAW848, TDA15, TDA600, TDE100, TDE200, TDE600, NCP500, NCP1000, NS1000, NSX6000 = 17, NSX1000, NSX2000, NSV150, NSV6000=21 }
        /// <summary>
        /// Numbering starts at 1: SystemData is 1 and Reconfiguration 4.
        /// </summary>
        public enum SystemDataChangedType { SystemData = 1, DeviceData, DeviceBasicInfo, Reconfiguration };
        /// <summary>
        /// FeatureList is 1 and the rest count up to SVM at 21; the default 0 names no member.
        /// </summary>
        public enum SystemDataType
        {
            FeatureList = 1, SpeedDial, TrunkGroup, ExtensionGroup, PickupGroup, PagingGroup,
            IncomingGroup, DayNightMode, DoorPhone, VMGroup, SystemTime, PSGroup, TrunkGroupMember,
            IncomingGroupMember, PSGroupMember, VMGroupMember, BroadGroup, BroadGroupMember, SubDomainName, ExternalSensor, SVM
        }

        public enum ConfGroupStatus { Free, Occupied }
        public enum ConfAttendeeMemberType { MemberOnly, MemberAndFlow }
        public enum ConfFlowStatus { Both, ReceiveOnly, Hold }
        /// <summary>
        /// Same members and numbers as CDataStrucPBXControl.GroupCallMode, but the two are separate
        /// types, so converting between them needs an explicit cast.
        /// </summary>
        public enum GroupCallMode { Broadcast, Conference }
        /// <summary>
        /// GROUPNAME is 0 and is therefore what ConfGroupFunction.GroupType holds until set.
        /// </summary>
        public enum CONFGROUPTYPE { GROUPNAME, GROUPMEMBER }
    }
}
