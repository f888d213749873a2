/*
 * Requests the members of one VM group: MakeCSTACall passes vmGroupDialNo and ascId to
 * GetVMGroupMember and returns its result.
 */
using ClientEngine.APIRequest2;
using ClientEngine.Controller;
using ClientEngine.DataStructure;


namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetVMGroupMember : IBaseReqInterface
    {
        public int ascId;
        public string vmGroupDialNo;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();

            bool bResult;
            // The dial number string goes first and ascId second.
            bResult = clientAPI.GetVMGroupMember(vmGroupDialNo, ascId);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
