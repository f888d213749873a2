using System.Collections.Generic;
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;

namespace ClientEngine.APIRequestDataStrucDefine.CBaseServerInfor
{
    /// <summary>
    /// CA서버 기본사용자 CA View & Filter 자료 수정 설정 요구
    /// </summary>
    public class SReqSetCAServerFunctionList : IBaseReqInterface
    {
        public List<CDataStrucServerInfor.CAFunction> lstUpdateFuncList;
        public string extNumber;

        #region Implementation of IBaseReqInterface

        /// <summary>
        /// CA서버 기본사용자 CA View & Filter 자료 수정 설정 요구
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngServerInfor clientObj = new CClientEngServerInfor();

            // The extension goes first, then the update list. This class makes no copy of
            // lstUpdateFuncList, so the caller's list object itself is handed to the engine.
            bool bResult = clientObj.SetCAServerFunctionList(extNumber, lstUpdateFuncList);
            clientObj = null;

            return (bResult);
        }

        #endregion
    }
}
