/*
 * Maps a failed request's error information to a UniversalFailureType, through a lazily created
 * shared instance.
 */
using System;
using KXCstaAPI;
using ClientEngine.DataStructure;

namespace ClientEngine.Controller
{
    public class CCommonHelper
    {
        private static CCommonHelper m_This;

        public static CCommonHelper GetInstance
        {
            get
            {
                if (m_This == null)
                {
                    m_This = new CCommonHelper();
                }
                return m_This;
            }
        }


        /// <summary>
        /// Returns NotUse unless reqResult is RequestFail and errInfor is a UniversalFailure whose
        /// OperationErrorType is 50, which maps to PbxserviceNotSupported. Any other error type
        /// also gives NotUse.
        /// </summary>
        public CDataStrucMain.UniversalFailureType GetUniversalFailureType(CDataStrucMain.RequestCommonResult reqResult, CClsAbstractResult errInfor)
        {
            CDataStrucMain.UniversalFailureType type = CDataStrucMain.UniversalFailureType.NotUse;
            try
            {
                if (reqResult == CDataStrucMain.RequestCommonResult.RequestFail)
                {
                    if (errInfor != null && errInfor is UniversalFailure)
                    {
                        UniversalFailure errorInfo = (UniversalFailure)errInfor;
                        if (errorInfo.OperationErrorType == 50)
                        {
                            type = CDataStrucMain.UniversalFailureType.PbxserviceNotSupported;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged, and the method still returns the type set so far.
                LoggerIF.CEngineLog.writeInfo("[CCommonHelper][GetUniversalFailureType] Exception: " + ex.Message);
            }

            return type;
        }
    }
}
