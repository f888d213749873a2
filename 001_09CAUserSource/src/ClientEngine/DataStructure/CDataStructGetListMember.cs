/*
 * Defines the data classes that carry list-shaped query results, each nested inside
 * CDataStructGetListMember and referenced through it, for example
 * CDataStructGetListMember.FeatureList. Most are pairs: an element class of public fields, and a
 * Get wrapper that derives from CDataStrucMain.CommonReturn and adds a list of those elements,
 * created empty at construction. A few wrappers instead hold single values, nested objects, or
 * elements whose types live in CDataStrucServerInfor. The classes have no methods and share no
 * state, so whatever fills them decides every value, and unset fields keep their C# defaults:
 * null, 0, false, or an enum's zero value.
 */
using System.Collections.Generic;

using ClientEngine.DataStructure;

namespace ClientEngine.DataStructure
{
    /// <summary>
    /// リスト型のデータ構造定義
    /// Server側からClient側に送るデータ構造
    /// </summary>
    public class CDataStructGetListMember
    {
        #region 登録リスト系
        /// <summary>
        /// Feature Code名称リスト情報
        /// </summary>
        public class FeatureList
        {
            /// <summary>
            /// Kept as a string, so a digit sequence such as "0123" keeps its leading zero, while
            /// featureNo beside it is a plain int.
            /// </summary>
            public string featureDigits;
            public int featureNo;
            /// <summary>
            /// Defaults to false when the filling code does not set it.
            /// </summary>
            public bool flg;
        }
        /// <summary>
        /// Feature Code名称リスト情報取得構造体
        /// </summary>
        public class GetFeatureList : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Created with the object, so a result with no entries exposes an empty list rather
            /// than null; callers can iterate it without a null check unless the field is
            /// reassigned.
            /// </summary>
            public List<FeatureList> listFeatureList = new List<FeatureList>();
        }

        /// <summary>
        /// トランクグループリスト
        /// </summary>
        public class TrunkGroupList
        {
            /// <summary>
            /// Both numbers are ints that default to 0, so an unset entry and one with number 0
            /// look the same in these fields alone.
            /// </summary>
            public int tenantNo;
            public string trunkGroupName;
            public int trunkGroupNo;

        }
        /// <summary>
        /// トランクグループリスト取得構造体
        /// </summary>
        public class GetTrunkGroupList : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts empty at construction, like the other wrapper lists.
            /// </summary>
            public List<TrunkGroupList> listTrunkGroupList = new List<TrunkGroupList>();
        }

        /// <summary>
        /// トランクグループメンバー
        /// </summary>
        public class TrunkGroupMember
        {
            /// <summary>
            /// coNo is a string, while deviceNumber and trunkGroupNo in this class are ints.
            /// </summary>
            public string coNo;
            public int deviceNumber;
            public string memberName;
            /// <summary>
            /// Same name and int type as TrunkGroupList.trunkGroupNo, so the two values compare
            /// directly with no conversion.
            /// </summary>
            public int trunkGroupNo;

        }
        /// <summary>
        /// トランクグループメンバーリスト取得構造体
        /// </summary>
        public class GetTrunkGroupMember : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list, not null.
            /// </summary>
            public List<TrunkGroupMember> listTrunkGroupMember = new List<TrunkGroupMember>();
        }

        /// <summary>
        /// 内線グループリスト
        /// </summary>
        public class ExtensionGroupList
        {
            public string extGroupName;
            public int extGroupNo;
            /// <summary>
            /// An int defaulting to 0, the same type as TrunkGroupList.tenantNo.
            /// </summary>
            public int tenantNo;
        }
        /// <summary>
        /// 内線グループリスト取得構造体
        /// </summary>
        public class GetExtensionGroupList : CDataStrucMain.CommonReturn
        {
            public List<ExtensionGroupList> listExtensionGroupList = new List<ExtensionGroupList>();
        }

        /// <summary>
        /// 内線グループメンバーリスト
        /// </summary>
        public class ExtensionGroupMember
        {
            /// <summary>
            /// deviceNo is an int, but deviceNumber just below is a string here, unlike
            /// TrunkGroupMember.deviceNumber, which is an int; moving a value between the two
            /// classes needs a conversion.
            /// </summary>
            public int deviceNo;
            public string deviceNumber;
            public int extGroupNo;
            public string memberName;
            /// <summary>
            /// An int count that stays 0 unless it is set.
            /// </summary>
            public int numberOfBch;
            public string psNo;

            /// <summary>
            /// Unlike every other string field in these classes, which starts as null, this one
            /// starts as string.Empty, so string methods can be called on it before assignment
            /// without a null check.
            /// </summary>
            public string SxdpMaster = string.Empty; //For SXDP Information
        }
        /// <summary>
        /// 内線グループメンバーリスト取得構造体
        /// </summary>
        public class GetExtensionGroupMember : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts empty; the field name adds a List suffix that the other member wrappers do
            /// not use, so code must refer to it by this exact name.
            /// </summary>
            public List<ExtensionGroupMember> listExtensionGroupMemberList = new List<ExtensionGroupMember>();
        }

        /// <summary>
        /// 着信グループリスト
        /// </summary>
        public class IncomingGroupList
        {
            /// <summary>
            /// A char, so an unset value is '\0' rather than a printable mode letter.
            /// </summary>
            public char acdMode;
            public string extNumber;
            /// <summary>
            /// An int here, whereas IncomingGroupMember.groupDeviceNumber is a string; matching a
            /// member to its group by this value needs a string to int conversion in one direction.
            /// </summary>
            public int groupDeviceNumber;
            public int groupType;
            public string incomingGroupName;
            public int incomingGroupNo;
        }
        /// <summary>
        /// 着信グループリスト取得構造体
        /// </summary>
        public class GetIncomingGroupList : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<IncomingGroupList> listIncomingGroupList = new List<IncomingGroupList>();
        }

        /// <summary>
        /// 着信グループメンバー
        /// </summary>
        public class IncomingGroupMember
        {
            /// <summary>
            /// Both fields of this class are strings and stay null until filled.
            /// </summary>
            public string extNumber;
            public string groupDeviceNumber;
        }
        /// <summary>
        /// 着信グループメンバーリスト取得構造体
        /// </summary>
        public class GetIncomingGroupMember : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<IncomingGroupMember> listIncomingGroupMember = new List<IncomingGroupMember>();
        }

        /// <summary>
        /// VMグループリスト
        /// </summary>
        public class VMGroupList
        {
            /// <summary>
            /// dialingNumber is a string, while vmType is an int that defaults to 0.
            /// </summary>
            public string dialingNumber;
            public string memberName;
            public int vmType;
        }
        /// <summary>
        /// VMグループリスト取得構造体
        /// </summary>
        public class GetVMGroupList : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<VMGroupList> listVMGroupList = new List<VMGroupList>();
        }

        /// <summary>
        /// VMグループメンバー
        /// </summary>
        public class VMGroupMember
        {
            /// <summary>
            /// A string, the same type as VMGroupList.dialingNumber, so a member's group reference
            /// compares directly with a group's number.
            /// </summary>
            public string dialingNumber;
            public string grpDialingNumber;
        }
        /// <summary>
        /// VMグループメンバーリスト取得構造体
        /// </summary>
        public class GetVMGroupMember : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<VMGroupMember> listVMGroupMember = new List<VMGroupMember>();
        }

        /// <summary>
        /// ドアホンリスト
        /// </summary>
        public class DoorphoneList
        {
            public int deviceNumber;        // Device収容位置番号
            public string doorPhoneNo;      // ドアホンNo
            public string memberName;
        }
        /// <summary>
        /// ドアホンリスト取得構造体
        /// </summary>
        public class GetDoorphoneList : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<DoorphoneList> listDoorphoneList = new List<DoorphoneList>();
        }

        /// <summary>
        /// 外部センサーリスト
        /// </summary>
        public class ExternalSensorList
        {
            public int deviceNumber;        // Device収容位置番号
            public string memberName;
            /// <summary>
            /// sensorNo is a string, unlike deviceNumber above it, which is an int.
            /// </summary>
            public string sensorNo;
        }
        /// <summary>
        /// 外部センサーリスト取得構造体
        /// </summary>
        public class GetExternalSensorList : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<ExternalSensorList> listExternalSensorList = new List<ExternalSensorList>();
        }

        /// <summary>
        /// ボイスメールリスト
        /// </summary>
        public class SVMList
        {
            public string dialingNumber;
            public string memberName;
        }
        /// <summary>
        /// ボイスメールリスト取得構造体
        /// </summary>
        public class GetSVMList : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<SVMList> listSVMList = new List<SVMList>();
        }
        #endregion

        #region 状態管理データ
        /// <summary>
        /// 状態管理データ　Absent Message
        /// </summary>
        public class GetAbsentMessage : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Absent Message
            /// </summary>
            public string absentMessage;
            /// <summary>
            /// 内線番号
            /// </summary>
            public string extensionNumber;
            /// <summary>
            /// Defaults to 0 when not set.
            /// </summary>
            public int umPresenceNo;
        }
        /// <summary>
        /// 状態管理データ　Absent Message 構造体
        /// </summary>
        public class GetAllAbsentMessage : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Each element is itself a GetAbsentMessage, which derives from CommonReturn, so every
            /// entry carries its own CommonReturn members alongside those of the outer result.
            /// </summary>
            public List<GetAbsentMessage> listAbsentMessage = new List<GetAbsentMessage>();
        }

        /// <summary>
        /// 状態管理データ SxDP Server
        /// </summary>
        public class GetSxdpMaster : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// 内線番号
            /// </summary>
            public string extensionNumber;
            /// <summary>
            /// SxDP Server情報
            /// </summary>
            public string sxdpMasterExtension;
        }

        /// <summary>
        /// 状態管理データ SxDP Server構造体
        /// </summary>
        public class GetAllSxdpMaster : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Elements are GetSxdpMaster objects, each with its own CommonReturn members next to
            /// the outer wrapper's.
            /// </summary>
            public List<GetSxdpMaster> listSxdpMaster = new List<GetSxdpMaster>();
        }

        /// <summary>
        /// 状態管理データ FWD DND
        /// </summary>
        public class GetFwdDnd : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// The external and internal settings come in parallel groups: a dialling number
            /// string, a status bool that defaults to false, and a type enum that defaults to its
            /// zero value.
            /// </summary>
            public string extFwdDiallingNo;
            public bool extFwdStatus;
            public CDataStrucMain.ExtFwdDNDType extType;
            public string intFwdDiallingNo;
            public bool intFwdStatus;
            public CDataStrucMain.IntFwdDNDType intType;
            /// <summary>
            /// Identifies the extension the forwarding data belongs to; it is a string and null
            /// until set.
            /// </summary>
            public string extensionNumber;
        }
        /// <summary>
        /// 状態管理データ FWD DND構造体
        /// </summary>
        public class GetAllFwdDnd : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Elements are full GetFwdDnd results, each with its own CommonReturn members.
            /// </summary>
            public List<GetFwdDnd> listFwdDnd = new List<GetFwdDnd>();
        }

        /// <summary>
        /// One system speed-dial entry; it carries its own tenantNo, as the wrapper below does too.
        /// </summary>
        public class SystemSpeedDial
        {
            public int tenantNo;
            public string registeredDigits;
            /// <summary>
            /// An int that defaults to 0 when unset.
            /// </summary>
            public int serialNumber;
            public string speedDialName;
        }
        /// <summary>
        /// 状態管理データ SystemSpeedDial構造体
        /// </summary>
        public class GetSystemSpeedDial : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// A tenantNo sits on the wrapper as well as on each entry, and nothing here ties the
            /// two together, so keeping them consistent is left to the code that fills them.
            /// </summary>
            public int tenantNo;
            public List<SystemSpeedDial> listSystemSpeedDial = new List<SystemSpeedDial>();
        }

        /// <summary>
        /// 同報通知グループリスト
        /// </summary>
        public class BroadcastGroupList
        {
            public string broadcastGroupName;
            /// <summary>
            /// An int, the same type as BroadcastGroupMember.groupNo, so the two compare directly.
            /// </summary>
            public int broadcastGroupNo;
        }
        /// <summary>
        /// 同報通知グループリスト取得構造体
        /// </summary>
        public class GetBroadcastGroupList : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<BroadcastGroupList> listBroadcastGroupList = new List<BroadcastGroupList>();
        }

        /// <summary>
        /// 同報通知グループメンバー
        /// </summary>
        public class BroadcastGroupMember
        {
            public string dialingNumber;
            /// <summary>
            /// An int that defaults to 0 when unset.
            /// </summary>
            public int groupNo;
        }
        /// <summary>
        /// 同報通知グループメンバーリスト取得構造体
        /// </summary>
        public class GetBroadcastGroupMember : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<BroadcastGroupMember> listBroadcastGroupMember = new List<BroadcastGroupMember>();
        }

        /// <summary>
        /// メッセージ情報 構造体
        /// </summary>
        public class MessageWaiting
        {
            /// <summary>
            /// A single string; this class is reused as the element type of both GetMessageWaiting
            /// and GetExtDevData.listMessageWaiting.
            /// </summary>
            public string diallingNumber;
        }

        /// <summary>
        /// メッセージ情報 構造体取得構造体
        /// </summary>
        public class GetMessageWaiting : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// One extension number held next to a list of entries; it is not repeated per element.
            /// </summary>
            public string ownExtNumber;
            public List<MessageWaiting> listMessageWaiting = new List<MessageWaiting>();
        }

        /// <summary>
        /// ICDグループログイン状況 構造体
        /// </summary>
        public class ICDGroupLoginLogoutState
        {
            public string extNumber;
            /// <summary>
            /// A bool that defaults to false when unset.
            /// </summary>
            public bool loginState;
        }
        /// <summary>
        /// ICDグループログイン状況 構造体取得構造体
        /// </summary>
        public class GetICDGroupLoginLogoutState : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<ICDGroupLoginLogoutState> listICDGroupLoginLogoutState = new List<ICDGroupLoginLogoutState>();
        }

        /// <summary>
        /// AssocIncomState 構造体
        /// </summary>
        public class AssocIncomGroup
        {
            /// <summary>
            /// Wraps one int; among these classes it appears only as the element type of
            /// GetExtDevData.listAssocIncomGroup.
            /// </summary>
            public int assocIncomGroup;
        }

        #endregion

        #region その他
        /// <summary>
        /// PhoneProperty 構造体
        /// </summary>
        public class PhoneProperty
        {
            /// <summary>
            /// All the numeric fields of this class are ints that default to 0; portType defaults
            /// to its enum's zero value.
            /// </summary>
            public int lcdRows;
            public int lcdColumns;
            public int numberOfCokeys;
            public int numberOfSoftKeys;
            public int phoneCode;
            public CDataStrucMain.PortType portType;
            /// <summary>
            /// Defaults to false.
            /// </summary>
            public bool spPhone;
        }
        /// <summary>
        /// 内線装置情報　構造体取得構造体
        /// </summary>
        public class GetExtDevData : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Absent Message
            /// </summary>
            public string AbsentMessage;
            /// <summary>
            /// 内線グループ番号
            /// </summary>
            public int ExtensionGroup;
            /// <summary>
            /// 内線番号
            /// </summary>
            public string extensionNumber;
            /// <summary>
            /// FWD DND 構造体
            /// </summary>
            public GetFwdDnd FwdDnd = new GetFwdDnd();
            /// <summary>
            /// 着信グループメンバーリスト
            /// </summary>
            public List<AssocIncomGroup> listAssocIncomGroup = new List<AssocIncomGroup>();
            /// <summary>
            /// メッセージ情報リスト
            /// </summary>
            public List<MessageWaiting> listMessageWaiting = new List<MessageWaiting>();
            /// <summary>
            /// PhoneProperty 構造体
            /// </summary>
            public PhoneProperty PhoneProperty = new PhoneProperty();
        }

        /// <summary>
        /// A pair of ints for one entry; both default to 0.
        /// </summary>
        public class ParkDevice
        {
            public int areaNumber;
            public int parkDevID;
        }
        public class GetParkDevice : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<ParkDevice> listParkDevice = new List<ParkDevice>();
        }
        #region Paging
        /// <summary>
        /// グループページング情報
        /// </summary>
        public class PagingGroup
        {
            public int deviceNumber;
            /// <summary>
            /// A bool that defaults to false when unset.
            /// </summary>
            public bool status;
        }
        /// <summary>
        /// グループページング情報取得構造体
        /// </summary>
        public class GetPagingGroup : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<PagingGroup> listPagingGroup = new List<PagingGroup>();
        }

        /// <summary>
        /// 外部ページャー情報
        /// </summary>
        public class ExternalPager
        {
            public int deviceNumber;
            /// <summary>
            /// extensionNo is a string, while deviceNumber is an int.
            /// </summary>
            public string extensionNo;
            public bool status;
        }
        /// <summary>
        /// 外部ページャー情報取得構造体
        /// </summary>
        public class GetExternalPager : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// This list holds ExternalPager entries under the field name listPagingGroup, the same
            /// name GetPagingGroup uses, so code reading it must use that name.
            /// </summary>
            public List<ExternalPager> listPagingGroup = new List<ExternalPager>();
        }

        /*Add for wakeup*/
        public class GetAllWakeUpListResult : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Elements are CDataStrucServerInfor.GetSystemDataInfoWakeUp objects, so their fields
            /// are defined in that class; the list starts empty.
            /// </summary>
            public List<CDataStrucServerInfor.GetSystemDataInfoWakeUp> WakeUpList = new List<CDataStrucServerInfor.GetSystemDataInfoWakeUp>();
        }

        /*Add for Call Lock Log*/
        public class GetAllCallLockLogResult : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Holds CDataStrucServerInfor.GetSystemDataInfoCallLockLog elements in a list that
            /// starts empty.
            /// </summary>
            public List<CDataStrucServerInfor.GetSystemDataInfoCallLockLog> CallLogLockList = new List<CDataStrucServerInfor.GetSystemDataInfoCallLockLog>();
        }

        /*Add for Remote Lock*/
        public class GetAllRemoteLockResult : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Holds CDataStrucServerInfor.GetSystemDataInfoRemoteLock elements in a list that
            /// starts empty.
            /// </summary>
            public List<CDataStrucServerInfor.GetSystemDataInfoRemoteLock> RemoteLockList = new List<CDataStrucServerInfor.GetSystemDataInfoRemoteLock>();
        }
        #endregion

        #region CONFERENCE GROUP
        /// <summary>
        /// Unlike most classes here, this one uses PascalCase field names, so code serializing or
        /// mapping it by name must match this casing.
        /// </summary>
        public class ConfGroup
        {
            public string DialingNumber;
            public string GroupName;
            public int GroupNo;
            public bool Originator;
            /// <summary>
            /// Both enum fields default to their zero value when not assigned.
            /// </summary>
            public CDataStrucMain.ConfGroupStatus Status;
            public CDataStrucMain.GroupCallMode GroupMode;
        }
        public class GetConfGroupListResult : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<ConfGroup> ConfGroupList = new List<ConfGroup>();
        }
        #endregion
        #region CONFERENCE GROUP MEMBER
        public class ConfGroupMemberList
        {
            public string DialingNumber;
            public int GroupNo;
            /// <summary>
            /// Location is an int that defaults to 0.
            /// </summary>
            public int Location;
        }
        public class GetConfGroupMemberListResult : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// The list field has the same name as its element type, ConfGroupMemberList.
            /// </summary>
            public List<ConfGroupMemberList> ConfGroupMemberList = new List<ConfGroupMemberList>();
        }
        #endregion

        /// <summary>
        /// One entry per cosNo; every permission flag in it is a bool that defaults to false.
        /// </summary>
        public class COSSettingList
        {
            public int cosNo;
            public bool managerEnabled;
            public bool busyOverrideEnabled;
            public bool callMonitorEnabled;
            public bool broadCastingOperationEnabled;
            public bool dndOverrideEnabled;
            public bool timeServiceSwitchEnabled;
            public bool remoteOperationEnabled;
            public bool chatEnabled;
	    /// <summary>
	    /// Named with an initial capital, unlike the other flags in this class, so name-based
	    /// mapping must use it exactly.
	    /// </summary>
	    public bool CAICDGroupLogOutEnabled;
        }
        public class GetCOSSettingListResult : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<COSSettingList> cosSettingList = new List<COSSettingList>();
        }

        public class CentralizedVMList
        {
            /// <summary>
            /// Both fields are strings that stay null until set.
            /// </summary>
            public string device;
            public string vmName;
        }
        public class GetCentralizedVMListResult : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<CentralizedVMList> centralizedVMList = new List<CentralizedVMList>();
        }

        /// <summary>
        /// PBX電話番号取得構造体
        /// </summary>
        public class GetPbxNumberResult : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// A single string with no list, so this wrapper returns one value.
            /// </summary>
            public string pbxNumber;
        }

        /// <summary>
        /// 会議メンバー情報
        /// </summary>
        public class ConfGroupAttendee
        {
            public string DialingNumber;
            public int GroupNo;
            /// <summary>
            /// memberType and confFlowStatus are enums that default to their zero value.
            /// </summary>
            public CDataStrucMain.ConfAttendeeMemberType memberType;
            /// <summary>
            /// A bool that defaults to false.
            /// </summary>
            public bool bMember;
            /// <summary>
            /// A string that stays null until set.
            /// </summary>
            public string CallID;
            public CDataStrucMain.ConfFlowStatus confFlowStatus;
        }
        /// <summary>
        /// 会議登録メンバー情報リスト取得構造体
        /// </summary>
        public class GetConfGroupAttendeeListResult : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<ConfGroupAttendee> ConfGroupAttendeeList = new List<ConfGroupAttendee>();
        }


        /// <summary>
        /// UMグループリスト
        /// </summary>
        public class UMGroupList
        {
            /// <summary>
            /// Same shape as VMGroupList, without the vmType field.
            /// </summary>
            public string dialingNumber;
            public string memberName;
        }
        /// <summary>
        /// UMグループリスト取得構造体
        /// </summary>
        public class GetUMGroupList : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<UMGroupList> listUMGroupList = new List<UMGroupList>();
        }

        /// <summary>
        /// UMグループメンバー
        /// </summary>
        public class UMGroupMember
        {
            public string dialingNumber;
            /// <summary>
            /// A string, the same type as UMGroupList.dialingNumber, so the two compare directly.
            /// </summary>
            public string grpDialingNumber;
        }
        /// <summary>
        /// UMグループメンバーリスト取得構造体
        /// </summary>
        public class GetUMGroupMember : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<UMGroupMember> listUMGroupMember = new List<UMGroupMember>();
        }
        /// <summary>
        /// トランクリスト
        /// </summary>
        public class NetworkInterfaceDevice
        {
            public int deviceNumber;
            public int locationID;
            /// <summary>
            /// coNo is a string, while deviceNumber and locationID are ints defaulting to 0, and
            /// status is a bool defaulting to false.
            /// </summary>
            public string coNo;
            public bool status;
        }
        /// <summary>
        /// トランクリスト取得構造体
        /// </summary>
        public class GetNetworkInterfaceDeviceList : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts as an empty list.
            /// </summary>
            public List<NetworkInterfaceDevice> listNetworkInterfaceDevice = new List<NetworkInterfaceDevice>();
        }
        #endregion
    }
}
