/*
 * Plain data holders for the CA server API: nested classes carry request parameters, results and
 * event payloads, and hold no behaviour except the contact table helpers. Result types derive from
 * CDataStrucMain.CommonReturn and two of the event classes from CDataStrucMain.BasePBX, so code
 * can pass them through those bases and still read the specific fields declared here. Most nested
 * objects and lists are created along with their owner, so a new result can be filled in place. A
 * few fields noted below start null instead. Unset fields keep the C# defaults: null strings, zero
 * numbers and false bools.
 */
using System.Collections.Generic;
using System.Data;

namespace ClientEngine.DataStructure
{
    /// <summary>
    /// [En] CA Server information data structures (Server side -> Client side, and the request parameters)
    /// </summary>
    public class CDataStrucServerInfor
    {
        #region Server type / enums
        /// <summary>
        /// [En] Association ID of the server a request goes to
        /// </summary>
        public class serverType
        {
            /// <summary>
            /// These are plain int constants rather than enum members, so they can be passed
            /// wherever an int association ID is expected without a cast.
            /// </summary>
            public const int ownServer = 1;
            public const int networkServer = 2;
        }

        /// <summary>
        /// [En] Extension area type of GetCAServerUserProfile
        /// </summary>
        public enum extAreaType { UserProfileWithMsExchangeKeyword }

        /// <summary>
        /// [En] Contact type of the presence window (the server's contactType number)
        /// </summary>
        public enum ContactType { }
        #endregion

        #region Function list
        /// <summary>
        /// [En] CA Server function (element of GetCAServerFunctionList, parameter of SetCAServerFunctionList)
        /// </summary>
        public class CAFunction
        {
            /// <summary>
            /// Most value fields have a bool partner with the same name behind a bl prefix.
            /// blChatAvailable, the four bl...Available flags and blUMMode have no value partner.
            /// absentMsgType, functionName, locationNo and umPresenceNo have no flag partner.
            /// </summary>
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
            public bool blUMMode;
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
            public int umPresenceNo;
        }

        public class GetCAServerFunctionList : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// The list is created empty with the result, so a result with no functions has a Count
            /// of 0 rather than null, unless the list is reassigned.
            /// </summary>
            public List<CAFunction> serverFunctionList = new List<CAFunction>();
        }

        public class ServerFunctionName
        {
            public string functionName;
            /// <summary>
            /// The location number is named Location here, locationNo in CAFunction and iLocation
            /// in ServerDepartment. Code that maps between these classes has to use each name as it
            /// stands.
            /// </summary>
            public int Location;
        }

        public class GetCAServerFunctionName : CDataStrucMain.CommonReturn
        {
            public List<ServerFunctionName> functionNameList = new List<ServerFunctionName>();
        }
        #endregion

        #region User profile
        /// <summary>
        /// [En] Presence window of the user profile extension area
        /// </summary>
        public class PresenceWindow
        {
            public bool blextension;
            public int duration;
            public string extensionNo;
            /// <summary>
            /// ContactType declares no members. This field therefore defaults to 0 and holds
            /// whatever server number is cast into it, and there are no named values to compare it
            /// against.
            /// </summary>
            public ContactType contactType;
        }

        /// <summary>
        /// [En] User profile extension area
        /// </summary>
        public class ExtensionArea
        {
            public int length;
            public int type;
            public int version;
            /// <summary>
            /// The presence window is created with its owner, and GetCAServerUserProfile creates
            /// its ExtensionArea the same way. A new profile therefore holds the whole profile,
            /// extension area and presence window chain with default values and no nulls.
            /// </summary>
            public PresenceWindow presenceWindow = new PresenceWindow();
        }

        /// <summary>
        /// [En] CA Server user profile (result of GetCAServerUserProfile, parameter of SetCAServerUserProfile)
        /// </summary>
        public class GetCAServerUserProfile : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Text fields pair with bl flags as in CAFunction, with these exceptions: phoneOffice
            /// and password have no flag, strExchangeUserAccount pairs with blExchangeUserAccount,
            /// and the two Exchange schedule integration flags have no value partner.
            /// </summary>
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
            public bool blEmailToSMS;
            public bool blExchangeUserAccount;
            public bool blextensionArea;
            public bool blfax;
            public bool blfirstName;
            public bool blimageFileName;
            public bool blimageFileUseFlag;
            public bool bllastName;
            public bool blmemo;
            public bool blnwkDepartmentNo;
            public bool blphoneHome;
            public bool blphoneMobile;
            public bool blphoneSecretary;
            public bool blpostalCode;
            public bool blringFileName;
            public bool blringFileUseFlag;
            public bool blsection;
            public bool blServerEnableExchangeScheduleIntegration;
            public bool blurl1st;
            public bool blurl2nd;
            public bool blurl3rd;
            public bool bluserAdministrator;
            public bool blUserEnableExchangeScheduleIntegration;
            public bool blvmNo;
            public int caMode;
            public int caStatus;
            public string companyName;
            public string contactName;
            public string department;
            public string emailAddress;
            public string EmailToSMS;
            /// <summary>
            /// The extension area is always allocated, so the fields of
            /// extensionArea.presenceWindow can be written without a null check, whatever
            /// blextensionArea holds.
            /// </summary>
            public ExtensionArea extensionArea = new ExtensionArea();
            public string fax;
            public string firstName;
            public string imageFileName;
            public int imageFileUseFlag;
            public string lastName;
            public string memo;
            public int nwkDepartmentNo;
            public string password;
            public string phoneHome;
            public string phoneMobile;
            public string phoneOffice;
            public string phoneSecretary;
            public string postalCode;
            public string ringFileName;
            public int ringFileUseFlag;
            public string section;
            public string strExchangeUserAccount;
            public string url1st;
            public string url2nd;
            public string url3rd;
            public int userAdministrator;
            public int vmNo;
        }
        #endregion

        #region Common contact / department / voice mail
        /// <summary>
        /// [En] Common contact list. The contacts are kept in a DataTable (one row per contact).
        /// </summary>
        public class GetCAServerComContactList : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// ContactTable stays null until InitDataTable runs. AddRecord and every reader of the
            /// table depend on that call coming first.
            /// </summary>
            public DataTable ContactTable;

            /// <summary>
            /// Each call builds a new table named "CommContact" with the single string column
            /// phoneOffice and drops any rows gathered before. Call it once, before the first
            /// AddRecord.
            /// </summary>
            public void InitDataTable()
            {
                ContactTable = new DataTable("CommContact");
                ContactTable.Columns.Add("phoneOffice", typeof(string));
            }

            /// <summary>
            /// Only phoneOffice is copied from the contact, and nothing else from it reaches the
            /// table. If InitDataTable has not run, ContactTable is null and NewRow throws
            /// NullReferenceException. The column name must match the one added in InitDataTable,
            /// or the row indexer throws ArgumentException.
            /// </summary>
            public void AddRecord(KXCstaAPI.ServerCommContact commContact)
            {
                DataRow row = ContactTable.NewRow();
                row["phoneOffice"] = commContact.phoneOffice;
                // NewRow only creates a detached row with the table's schema. The row becomes part
                // of ContactTable only through this Add.
                ContactTable.Rows.Add(row);
            }
        }

        public class ServerDepartment
        {
            public string departmentName;
            public int iLocation;
        }

        public class GetCAServerNetworkDepartment : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Like the other result lists in this file, this list is created empty with its owner,
            /// so adding to it needs no null check.
            /// </summary>
            public List<ServerDepartment> serverDepartmentList = new List<ServerDepartment>();
        }

        public class ServerVMInfo
        {
            public string ipAddress;
            public string vmName;
            public string vmNumber;
        }

        public class GetCAServerVMInfo : CDataStrucMain.CommonReturn
        {
            public List<ServerVMInfo> listServerVMInfo = new List<ServerVMInfo>();
        }
        #endregion

        #region Schedule
        public class ServerScheduleList
        {
            public bool blendTime;
            /// <summary>
            /// Both times are created with the schedule entry. ServerMissedCall is different: its
            /// connection times start null.
            /// </summary>
            public CDataStrucMain.CATimeInfo endTime = new CDataStrucMain.CATimeInfo();
            public string functionName;
            public int scheduleNo;
            public CDataStrucMain.CATimeInfo startTime = new CDataStrucMain.CATimeInfo();
        }

        public class GetCAServerScheduleList : CDataStrucMain.CommonReturn
        {
            public bool blendFunction;
            public string endFunctionName;
            public List<ServerScheduleList> ScheduleList = new List<ServerScheduleList>();
        }

        public class GetExchangeScheduleKeyword
        {
            public bool bllocationNo;
            public bool blscheduleKeyword;
            public int locationNo;
            public int priority;
            public string scheduleKeyword;
        }

        public class GetExchangeScheduleKeywordList : CDataStrucMain.CommonReturn
        {
            public List<GetExchangeScheduleKeyword> getExchangeScheduleKeywordList = new List<GetExchangeScheduleKeyword>();
        }

        public class ScheduleKeyword
        {
            /// <summary>
            /// length is not computed from Keyword anywhere in these classes, so whoever fills a
            /// ScheduleKeyword sets both values.
            /// </summary>
            public short length;
            public string Keyword;
        }

        /// <summary>
        /// [En] Exchange schedule keyword (parameter of SetExchangeScheduleKeywordList)
        /// </summary>
        public class SetExchangeScheduleKeyword
        {
            public bool bllocationNo;
            public bool blscheduleKeyword;
            public int locationNo;
            public int priority;
            /// <summary>
            /// The set side wraps the keyword in a ScheduleKeyword that carries a separate short
            /// length. The get side, GetExchangeScheduleKeyword, uses a plain string.
            /// </summary>
            public ScheduleKeyword scheduleKeyword = new ScheduleKeyword();
        }
        #endregion

        #region Missed call
        public class MemoAdditionalData
        {
            public KXCstaAPI.CallType CallType;
            public bool blnetworkCallFlag;
            public bool bltrunkGroupMember;
            public int callerDeviceNumber;
            public int trunkGroupMember;
        }

        public class MissedCallMemo
        {
            public short version;
            /// <summary>
            /// additionalData is created with the memo, and ServerMissedCall creates its memo in
            /// the same way. On a new missed-call entry, memo.additionalData can therefore be
            /// written directly.
            /// </summary>
            public MemoAdditionalData additionalData = new MemoAdditionalData();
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
            public string callerNumber;
            public int callFor;
            public int connectionDuration;
            /// <summary>
            /// connectionEnd and connectionStart have no initializer and stay null until they are
            /// assigned. Check them before reading their members.
            /// </summary>
            public CDataStrucMain.CATimeInfo connectionEnd;
            public CDataStrucMain.CATimeInfo connectionStart;
            public int kind;
            public MissedCallMemo memo = new MissedCallMemo();
            public int ringingTime;
        }

        public class GetCAServerMissedCall : CDataStrucMain.CommonReturn
        {
            public List<ServerMissedCall> listMissedCall = new List<ServerMissedCall>();
        }
        #endregion

        #region Dial modification / other servers / LDAP
        public class DialModTable
        {
            public string addedNumber;
            public bool bladdedNumber;
            public bool blnumberToRemove;
            public int locationNo;
            public int numberToRemove;
        }

        public class DialMod
        {
            public bool blotherAddedNumber;
            /// <summary>
            /// This is the only list in the file without an initializer. It is null on a new
            /// DialMod, including the one that GetCAServerDialModification creates, so assign a
            /// list before adding rows.
            /// </summary>
            public List<DialModTable> dialModTable;
            public int minimumDigits;
            public string otherAddedNumber;
            public int remove0;
        }

        public class GetCAServerDialModification : CDataStrucMain.CommonReturn
        {
            public DialMod dialMod = new DialMod();
        }

        public class OtherCAServersInfo
        {
            public int AscId;
            public bool bCAServerFeatureNo;
            public int CAServerFeatureNo;
            public string CAServerIPAddress;
            public string CAServerLoginPassword;
            public string CAServerName;
            public int CAServerPortNo;
        }

        public class GetCAServerOtherCAServersInfo : CDataStrucMain.CommonReturn
        {
            public List<OtherCAServersInfo> listOtherCAServers = new List<OtherCAServersInfo>();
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

        public class LdapInfoListResult : CDataStrucMain.CommonReturn
        {
            public List<LdapInfo> ldapInfoList = new List<LdapInfo>();
        }
        #endregion

        #region System data (wake up / call lock log / remote lock)
        public class GetSystemDataInfoWakeUp : CDataStrucMain.CommonReturn
        {
            public string extNumber;
            public bool bltime;
            /// <summary>
            /// Hour and minute are separate shorts, and nothing in these classes checks their
            /// range.
            /// </summary>
            public short hour;
            public short minute;
            public int schedule;
        }

        public class GetSystemDataInfoCallLockLog : CDataStrucMain.CommonReturn
        {
            public string extNumber;
            /// <summary>
            /// CallLockLog and RemoteLock declare the same two fields but are distinct types, so a
            /// value of one cannot be passed where the other is expected.
            /// </summary>
            public bool bLock;
        }

        public class GetSystemDataInfoRemoteLock : CDataStrucMain.CommonReturn
        {
            public string extNumber;
            public bool bLock;
        }
        #endregion

        #region Other results
        public class CAServerCOSManagerSetting : CDataStrucMain.CommonReturn
        {
            public int cosEnabled;
            public int cosSettingID;
        }

        /// <summary>
        /// This class has no fields of its own, so a result of this type carries only what
        /// CommonReturn holds. The same is true of the other empty result classes below.
        /// </summary>
        public class CAServerVerifyLogin : CDataStrucMain.CommonReturn
        {
        }

        public class GetCAServerDataRevision : CDataStrucMain.CommonReturn
        {
        }

        public class GetCAServerSystemAlarm : CDataStrucMain.CommonReturn
        {
        }

        public class GetCAServerLicenseInfo : CDataStrucMain.CommonReturn
        {
            public bool enhancedFeatureAvailable;
        }

        public class GetCAServerIDResult : CDataStrucMain.CommonReturn
        {
            public int uniqueCAServerID;
        }

        public class GetCAServerVersion : CDataStrucMain.CommonReturn
        {
            public int CAServerVersion;
        }

        public class SetCAServerComContactList : CDataStrucMain.CommonReturn
        {
        }

        public class SetCAServerFunctionList : CDataStrucMain.CommonReturn
        {
        }

        public class SetCAServerFunctionName : CDataStrucMain.CommonReturn
        {
        }

        public class SetCAServerLdapInfoList : CDataStrucMain.CommonReturn
        {
        }

        public class SetCAServerScheduleList : CDataStrucMain.CommonReturn
        {
        }

        public class SetCAServerUserProfile : CDataStrucMain.CommonReturn
        {
        }

        public class SetCAServerWebLogonSecurity : CDataStrucMain.CommonReturn
        {
        }

        public class SetExchangeScheduleKeywordResult : CDataStrucMain.CommonReturn
        {
        }

        public class SetSystemDataInfoRemoteLock : CDataStrucMain.CommonReturn
        {
        }

        public class SetSystemDataInfoWakeUp : CDataStrucMain.CommonReturn
        {
        }

        public class SetSystemDataPasswordClear : CDataStrucMain.CommonReturn
        {
        }
        #endregion

        #region Events
        /// <summary>
        /// [En] CA Server data changed event
        /// </summary>
        public class CAServerDataChangedEvent : CDataStrucMain.BasePBX
        {
            public int dataType;
            public string diallingNumber;
            public string functionName;
            public int userDataType;
            /// <summary>
            /// The event carries a full GetCAServerUserProfile created with it. That profile brings
            /// its own CommonReturn part and a fully allocated extension area.
            /// </summary>
            public GetCAServerUserProfile userProfile = new GetCAServerUserProfile();
        }

        public class CAServerContactAvailabilityEvent : CDataStrucMain.BasePBX
        {
            /// <summary>
            /// These are the same five availability flags as in CAFunction, without the other
            /// function fields.
            /// </summary>
            public bool blChatAvailable;
            public bool blPHomeAvailable;
            public bool blPMobileAvailable;
            public bool blPOfficeAvailable;
            public bool blPSecretaryAvailable;
            public string diallingNumber;
        }

        /// <summary>
        /// Unlike the other two event classes here, this one derives from neither BasePBX nor
        /// CommonReturn, so it holds only its own five fields.
        /// </summary>
        public class CallBackNotificationEvent
        {
            public int deviceIDType;
            public string deviceNumber;
            public string dialingNumber;
            public int ID;
            public int prompted;
        }
        #endregion
    }
}
