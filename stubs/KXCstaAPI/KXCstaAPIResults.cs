// Stand-in for the vendor's KXCstaAPI data types (the API of the PBX / CA server): the result classes (RESULTCALLBACK).
// Written from the engine's use of them (ClientEngine): only the fields the engine reads or writes.
using System.Collections.Generic;
using ClientEngine.DataStructure;

namespace KXCstaAPI
{
    public class BusyOverrideResult : CClsAbstractResult
    {
        public string intrudeCallID;
        public string orgCallNumber;
    }

    public class CallBackResult : CClsAbstractResult
    {
        public string targetCallNumber;
    }

    public class CALoginResult : CClsAbstractResult
    {
        public CDataStrucMain.CALoginError resultCode;
        public int PbxType;
    }

    public class ConferenceCallResult : CClsAbstractResult
    {
        public string conferenceCallID;
        public string orgCallNumber;
    }

    public class GetCAEnabledICDGroupListResult : CClsAbstractResult
    {
        public byte[] groupMembers;
    }

    public class GetCAIPAddressResult : CClsAbstractResult
    {
        public string ipAddress;
        public int port;
        public string targetCallNo;
    }

    public class GetCAServerIDResult : CClsAbstractResult
    {
        public int uniqueCAServerID;
    }

    public class GetCAServerVersionResult : CClsAbstractResult
    {
        public int CAServerVersion;
    }

    public class GetConfGroupCallModeResult : CClsAbstractResult
    {
        public int Mode;
    }

    public class GetCOSResult : CClsAbstractResult
    {
        public int failureType;
        public int cosEnabled;
        public int cosSettingID;
        public int asscID;
    }

    public class GetSupervisorReportResult : CClsAbstractResult
    {
        public int averageAnswerTime;
        public string group;
        public TimeInfo startTime = new TimeInfo();
        public int totalCall;
        public int totalLostCalls;
        public int totalOverflow;
    }

    public class GetSystemSpeedDialRevisionResult : CClsAbstractResult
    {
        public string revision;
    }

    public class LeaveMessageWaitingResult : CClsAbstractResult
    {
        public string tergetCallNo;
    }

    public class ListenInResult : CClsAbstractResult
    {
        public string intrudeCallID;
        public string orgCallNumber;
    }

    public class MakeCallResult : CClsAbstractResult
    {
        public string CallID;
    }

    public class PrepareConferenceResult : CClsAbstractResult
    {
        public string initiatedCallInfo;
    }

    public class PrepareTransferResult : CClsAbstractResult
    {
        public string initiatedCallInfo;
    }

    public class TakeOverResult : CClsAbstractResult
    {
        public string CallID;
        public string orgCallNumber;
    }

    public class TransferCallResult : CClsAbstractResult
    {
        public string CallID;
        public string transferredCallNo;
        public int transferredDeviceNo;
    }

    public class TransferToVMResult : CClsAbstractResult
    {
        public string CallID;
        public string transferredCallNo;
        public int transferredDeviceNo;
    }

    public class UniversalFailure : CClsAbstractResult
    {
        public int OperationErrorType;
        public int universalFailureType;
    }
}
