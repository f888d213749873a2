using ClientEngine.APIRequest2;
using ClientEngine.Controller;
using ClientEngine.DataStructure;


namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetTrunkGroupMember : IBaseReqInterface
    {
        public int ascId;
        public int trunkGroupNo;
        #region Implementation of IBaseReqInterface

        /// <summary>
        /// Call the Trunk Group Member list CSTA request
        /// </summary>
        /// <returns>True: Operation success, False: Operation Failure</returns>
        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();

            bool bResult;
            // The trunk group number comes first and ascId second, which is the reverse of the
            // field order. No invoke id is registered for this request.
            bResult = clientAPI.GetTrunkGroupMember(trunkGroupNo,ascId);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
