/*
 * Requests the login and logout state of one ICD group by passing icdGroupDialNumber to
 * GetICDGroupLoginLogoutState and returning its result.
 */
using ClientEngine.APIRequest2;
using ClientEngine.DataStructure;


namespace ClientEngine.APIRequestDataStrucDefine.GetListMember
{
    public class SReqGetICDGroupLoginLogoutState : IBaseReqInterface
    {
        /// <summary>
        /// The only input; unlike most list requests here, no ascId is carried.
        /// </summary>
        public string icdGroupDialNumber;
        #region Implementation of IBaseReqInterface

        public bool MakeCSTACall()
        {
            CClientEngGetListMember clientAPI = new CClientEngGetListMember();

            bool bResult;

            bResult = clientAPI.GetICDGroupLoginLogoutState(icdGroupDialNumber);

            clientAPI = null;

            return (bResult);
        }

        #endregion
    }
}
