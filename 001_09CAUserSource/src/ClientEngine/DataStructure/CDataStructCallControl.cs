using System.Collections.Generic;

namespace ClientEngine.DataStructure
{
    /// <summary>
    /// [En] Call control API result structures (Server side -> Client side)
    /// </summary>
    public class CDataStructCallControl
    {
        #region Call information
        /// <summary>
        /// [En] One call of GetCallInfo
        /// </summary>
        public class CallInfo
        {
            public string CallID;
            public string deviceCallNo;
            public CDataStrucMain.LocalConnectionState localCallState;
        }
        #endregion

        #region Call control results
        /// <summary>
        /// [En] AnswerCall API result
        /// </summary>
        public class AnswerCall : CDataStrucMain.CommonReturn
        {
            public string CallID;
        }

        /// <summary>
        /// [En] BusyOverride API result
        /// </summary>
        public class BusyOverride : CDataStrucMain.CommonReturn
        {
            public string intrudeCallID;
            public string orgCallNumber;
        }

        /// <summary>
        /// [En] ButtonPress API result
        /// </summary>
        public class ButtonPress : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// [En] CallBack API result
        /// </summary>
        public class CallBack : CDataStrucMain.CommonReturn
        {
            public string targetCallNumber;
        }

        /// <summary>
        /// [En] CallBackInvoke API result
        /// </summary>
        public class CallBackInvoke : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// [En] CallPickup API result
        /// </summary>
        public class CallPickup : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// [En] CallWaiting API result
        /// </summary>
        public class CallWaiting : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// [En] ClearConnection API result
        /// </summary>
        public class ClearConnection : CDataStrucMain.CommonReturn
        {
            public string CallID;
            public int RequestID;
        }

        /// <summary>
        /// [En] ConferenceCall API result
        /// </summary>
        public class ConferenceCall : CDataStrucMain.CommonReturn
        {
            public string conferenceCallID;
            public string orgCallNumber;
        }

        /// <summary>
        /// [En] DNDOverride API result
        /// </summary>
        public class DNDOverride : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// [En] DeleteMessageWaiting API result
        /// </summary>
        public class DeleteMessageWaiting : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// [En] DialDigits API result
        /// </summary>
        public class DialDigits : CDataStrucMain.CommonReturn
        {
            public string CallID;
        }

        /// <summary>
        /// [En] DoorOpen API result
        /// </summary>
        public class DoorOpen : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// [En] GetCallInfo API result
        /// </summary>
        public class GetCallInfo : CDataStrucMain.CommonReturn
        {
            public List<CallInfo> listCallInfo = new List<CallInfo>();
        }

        /// <summary>
        /// [En] HoldCall API result
        /// </summary>
        public class HoldCall : CDataStrucMain.CommonReturn
        {
            public string CallID;
        }

        /// <summary>
        /// [En] LeaveMessageWaiting API result
        /// </summary>
        public class LeaveMessageWaiting : CDataStrucMain.CommonReturn
        {
            public string tergetCallNo;
        }

        /// <summary>
        /// [En] ListenIn API result
        /// </summary>
        public class ListenIn : CDataStrucMain.CommonReturn
        {
            public string intrudeCallID;
            public string orgCallNumber;
        }

        /// <summary>
        /// [En] MakeCall API result
        /// </summary>
        public class MakeCall : CDataStrucMain.CommonReturn
        {
            public string CallID;
            public CDataStrucMain.RequestType requestType;
        }

        /// <summary>
        /// [En] ParkCall API result
        /// </summary>
        public class ParkCall : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// [En] ParkRetrieve API result
        /// </summary>
        public class ParkRetrieve : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// [En] PrepareConference API result
        /// </summary>
        public class PrepareConference : CDataStrucMain.CommonReturn
        {
            public string CallID;
            public string initiatedCallInfo;
        }

        /// <summary>
        /// [En] PrepareTransfer API result
        /// </summary>
        public class PrepareTransfer : CDataStrucMain.CommonReturn
        {
            public string CallID;
            public string initiatedCallInfo;
        }

        /// <summary>
        /// [En] RedirectCall API result
        /// </summary>
        public class RedirectCall : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// [En] RetrieveCall API result
        /// </summary>
        public class RetrieveCall : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// [En] SendDTMF API result
        /// </summary>
        public class SendDTMF : CDataStrucMain.CommonReturn
        {
            public CDataStrucMain.RequestType requestType;
        }

        /// <summary>
        /// [En] SendFlash API result
        /// </summary>
        public class SendFlash : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// [En] SplitCall API result
        /// </summary>
        public class SplitCall : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// [En] TakeOver API result
        /// </summary>
        public class TakeOver : CDataStrucMain.CommonReturn
        {
            public string callID;
            public string orgCallNumber;
        }

        /// <summary>
        /// [En] TollChange API result
        /// </summary>
        public class TollChange : CDataStrucMain.CommonReturn
        {
        }

        /// <summary>
        /// [En] TransferCall API result
        /// </summary>
        public class TransferCall : CDataStrucMain.CommonReturn
        {
            public string CallID;
            public string transferredCallNo;
            public int transferredDeviceNo;
        }

        /// <summary>
        /// [En] TransferToVM API result
        /// </summary>
        public class TransferToVM : CDataStrucMain.CommonReturn
        {
            public string CallID;
            public string transferredCallNo;
            public int transferredDeviceNo;
        }

        /// <summary>
        /// [En] TwoWayRec API result
        /// </summary>
        public class TwoWayRec : CDataStrucMain.CommonReturn
        {
        }
        #endregion
    }
}
