using ClientEngine.APIRequest2;
using ClientEngine.Controller;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    /// <summary>
    /// 내선 그룹 멤버 리스트 요구
    /// </summary>
    public class SReqGetExtensionGroupMember : IBaseReqInterface
    {
        public int ascId;
        /// <summary>
        /// 내선 그룹 멤버를 요구하려는 내선 그룹 번호
        /// </summary>
        public int extGroupNo;
        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CSTA로 내선 그룹 멤버 리스트 요구 메세지 전송
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();

            bool bResult = false;

            // The invoke id is registered under GetExtensionGroupMember with this ascId before the
            // send. The engine call takes it as its third argument, after the group number and
            // ascId.
            int invokeId = CRequestIdController.RegisterFunctionID(CDataStrucMain.APIFunctonList.GetExtensionGroupMember, ascId);
            if (clientAPI.GetExtensionGroupMember(extGroupNo, ascId, invokeId))
            {
                bResult = true;
            }

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
