using ClientEngine.APIRequest2;
using ClientEngine.Controller;

namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetExtensionGropList : IBaseReqInterface
    {
        public int ascId;
        #region Implementation of IBaseReqInterface

        /// <summary>
        /// 내선 그룹 리스트 요구(
        /// 전송할 데이터가 없습니다
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();
            bool bResult;

            // Only ascId is sent. No invoke id is registered here, unlike
            // SReqGetExtensionGroupMember, which registers one before sending.
            bResult = clientAPI.GetExtensionGropList(ascId);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
