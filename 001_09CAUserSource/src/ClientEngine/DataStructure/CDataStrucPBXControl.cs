/*
 * Declares the result objects for PBX control requests and events. Most derive from
 * CDataStrucMain.CommonReturn, so they carry ascId, reqResult, FailureType and reqId plus their
 * own payload fields; several add nothing, giving each request a distinct type. The classes have
 * no methods: whatever builds a reply fills the fields, and any field left unfilled keeps its
 * default, as noted below.
 */
using System.Collections.Generic;

namespace ClientEngine.DataStructure
{
    /// <summary>
    /// PBXEventArgs
    /// </summary>
    public class PBXEventArgs : CDataStrucMain.CommonReturn
    {
    }

    /// <summary>
    /// Only a container for nested reply types and enums; it declares no fields or methods of its
    /// own.
    /// </summary>
    public class CDataStrucPBXControl
    {
        /// <summary>
        /// CAS_EVENT_API_RESPONSE_LOGIN_DATA
        /// </summary>
        public class CALogin : CDataStrucMain.BasePBX
        {
            /// <summary>
            /// Derives from BasePBX rather than CommonReturn, so it has no reqResult and declares
            /// its own reqId. A new instance holds enumLoginResult 0, which names no CALoginError
            /// member because the lowest is 100.
            /// </summary>
            public CDataStrucMain.CALoginError enumLoginResult;
            public int reqId;
            /// <summary>
            /// Held as an int rather than as the CDataStrucMain.PBXType used by
            /// GetSystemInformation, so comparing the two needs a cast.
            /// </summary>
            public int PbxType;
        }

        /// <summary>
        /// CASExtensionInfo
        /// </summary>
        public class CALoginState
        {
            /// <summary>
            /// A standalone item with no base class, collected in GetCALoginState.listCALoginState.
            /// solbetorCaType defaults to logout, the 0 member of ExtensionStatus.
            /// </summary>
            public string solbetorExtNumber;
            public CDataStrucMain.ExtensionStatus solbetorCaType;
        }

        /// <summary>
        /// CAS_EVENT_GET_CALOGINSTATE_RESPONSE_DATA
        /// </summary>
        public class GetCALoginState : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// The list is created with the object, so it starts empty rather than null.
            /// </summary>
            public List<CALoginState> listCALoginState = new List<CALoginState>();
            /// <summary>
            /// Defaults to CALogin, the 0 member of APIFunctonList.
            /// </summary>
            public CDataStrucMain.APIFunctonList oriAPICall;
        }

        /// <summary>
        /// CAS_GET_SYSTEM_ID_RESPONSE_DATA
        /// </summary>
        public class GetSystemID : CDataStrucMain.CommonReturn
        {
            public int systemID;
        }

        /// <summary>
        /// CAS_GET_SYSTEM_INFO_RESPONSE_DATA
        /// </summary>
        public class GetSystemInformation : CDataStrucMain.CommonReturn
        {
            public string ctiVersion;
            public CDataStrucMain.PBXType pbxType;
            public string regionCode;
            public string revision;
            public string softwareVersion;
            /// <summary>
            /// Created with the object with all its parts at zero, so it is not null on a new
            /// instance.
            /// </summary>
            public CDataStrucMain.CATimeInfo timeInfor = new CDataStrucMain.CATimeInfo();
        }

        /// <summary>
        /// CAS_GET_TIME_SERVICE_RESPONSE_DATA
        /// </summary>
        public class GetTimeService : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// new TimeServiceMode() is just the default value 0, which is Day, the same as leaving
            /// the initializer out.
            /// </summary>
            public CDataStrucMain.TimeServiceMode mode = new CDataStrucMain.TimeServiceMode();
        }

        /// <summary>
        /// CAS_START_CA_MONITOR_RESPONSE_DATA
        /// </summary>
        public class StartCAMonitor : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// CAS_START_MONITOR_RESPONSE_DATA
        /// </summary>
        public class StartMonitor : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// CAS_STOP_MONITOR_RESPONSE_DATA
        /// </summary>
        public class StopMonitor : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// CAS_EVENT_CALOGOUT_DATA
        /// </summary>
        public class CALogoutEvent
        {
            /// <summary>
            /// Not derived from BasePBX, so it declares its own ascId. abortType is an int: cast to
            /// CDataStrucMain.AbortType, 0, 1 and 2 give U_ABRT, P_ABRT and Error, and any other
            /// int casts without error to an unnamed value.
            /// </summary>
            public int ascId = 0;
            public int abortType;
        }

        /// <summary>
        /// CAS_EVENT_API_RESPONSE_STATUS_DATA
        /// </summary>
        public class CALogout : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// CAS_EVENT_SET_CAIPADDRESS_RESPONSE_DATA
        /// </summary>
        public class SetCAIPAddress : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// CAS_EVENT_GET_SUPERVISOR_REPORT_RESPONSE_DATA
        /// </summary>
        public class GetSupervisorReport : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// The explicit zeros match the int defaults. startTime is created with the object,
            /// while group starts null.
            /// </summary>
            public int averageAnswerTime = 0;
            public string group;
            public CDataStrucMain.CATimeInfo startTime = new CDataStrucMain.CATimeInfo();
            public int totalCall = 0;
            public int totalLostCalls = 0;
            public int totalOverflow = 0;
        }


        //------------------NT500w 2012/09/02-------------------- 
        public enum ChangeLoginPasswordFailureType
        {
            /// <summary>
            /// NoError is 0, so a reply whose failure type was never set reads as no error.
            /// </summary>
            NoError,                            //Chnage Password OK.
            UniversalFailure,                   //Universal Failure.
            PasswordNotMatchCondition,          //Password Not Match Condition.
        }
        //------------------------------------------------------

        public enum GroupCallMode
        {
            /// <summary>
            /// Separate from CDataStrucMain.GroupCallMode even though both have Broadcast at 0 and
            /// Conference at 1; inside this class the bare name refers to this one.
            /// </summary>
            Broadcast,
            Conference
        }

        /// <summary>
        /// CAS_JOB_CHANGE_PASSWORD_RESPONSE_DATA
        /// </summary>
        public class ChangeLoginPassword : CDataStrucMain.CommonReturn
        {

            //-------NT500w 2012/09/02--------
            public ChangeLoginPasswordFailureType loginFailureType;
            //--------------------------------
        }

        /// <summary>
        /// CAS_EVENT_SET_ABSENT_MESSAGE_RESPONSE_DATA
        /// </summary>
        public class SetAbsentMessage : CDataStrucMain.CommonReturn
        {
            public string AbsentMessage;
            public string ExtensionNumber;
            /// <summary>
            /// Defaults to Normal, the 0 member of RequestType.
            /// </summary>
            public CDataStrucMain.RequestType requestType;

        }

        /// <summary>
        /// CAS_EVENT_SET_FWD_DND_RESPONSE_DATA
        /// </summary>
        public class SetFwdDnd : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Defaults to Normal, like SetAbsentMessage.requestType.
            /// </summary>
            public CDataStrucMain.RequestType requestType;

        }

        /// <summary>
        /// CAS_EVENT_SET_SYSTEM_SPEED_DIAL_RESPONSE_DATA
        /// </summary>
        public class SetSystemSpeedDial : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// CAS_EVENT_SET_TIMESERVICE_RESPONSE_DATA
        /// </summary>
        public class SetTimeService : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// CAS_GET_CAIPADDRESS_RESPONSE_DATA
        /// </summary>
        public class GetCAIPAddress : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// ipAddress starts null and port starts at 0 until filled.
            /// </summary>
            public string ipAddress;
            public int port;
            public string targetCallNo;
        }


        /// <summary>
        /// CAS_GET_ALL_TENANT_SPEED_DIAL_REVISION_RESPONSE_DATA
        /// </summary>
        public class GetAllTenantSpeedDialRevisionResult : CDataStrucMain.CommonReturn
        {
            public string revision;
        }

        /// <summary>
        /// CAS_EVENT_GET_SYSTEM_DATA_INFO_COS_RESPONSE_DATA
        /// </summary>
        public class GetSystemDataInfoCOSResult : CDataStrucMain.CommonReturn
        {
            public int iCOSLevel;
        }

        /// <summary>
        /// CAS_EVENT_GET_CONFGROUP_CALLMODE_RESPONSE_DATA
        /// </summary>
        public class GetConfGroupCallModeResult : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Resolves to the nested GroupCallMode above, not the CDataStrucMain one, so assigning
            /// a CDataStrucMain.GroupCallMode here needs a cast.
            /// </summary>
            public GroupCallMode Mode;
        }

        #region -------------------- CAS_EVENT_GET_SYSTEM_DATA_INFO_SXDPINFO_RESPONSE_DATA --------------------
        /// <summary>
        /// CAS_GET_SYSTEM_DATA_INFO_SXDPINFO_RESPONSE_DATA
        /// </summary>
        public class GetSystemDataInfoSxdpMaster : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Both extension numbers are kept as strings and start null until filled.
            /// </summary>
            public string SxdpMasterExtNumber;
            public string ExtNumber;
        }
        #endregion ----------------------------------------------------------------------------------------------

        #region ------------------------------ CAS_EVENT_GET_DEVICELOCATION_RESPONSE_DATA ------------------------------
        /// <summary>
        /// CAS_EVENT_GET_DEVICELOCATION_RESPONSE_DATA
        /// </summary>
        public class GetDeviceLocation : CDataStrucMain.CommonReturn
        {
            /// <summary>
            /// Starts at 0 until a reply sets it.
            /// </summary>
            public int locationID;
        }
        #endregion
    }
}
