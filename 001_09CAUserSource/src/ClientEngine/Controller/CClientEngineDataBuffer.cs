/*
 * Holds shared speed-dial state for the client engine: a collector of system speed-dial entries, a
 * queue of per-tenant requests and two flags. The queue is worked through one request at a time.
 * AllTenantSpeedDialRequest makes the CSTA call of the request at index 0, and
 * DecreaseSpeedDialCounter drops that head and then calls AllTenantSpeedDialRequest again. Once
 * the queue is empty or IsSpeedDialFail is set, the whole collector is handed to the
 * CClientEngineClientIF callback instead. ResetSystemSpeedDialBuffer clears both lists and the
 * flag before a new run.
 */
using System.Collections.Generic;
using ClientEngine.DataStructure;
using ClientEngine.APIRequestDataStrucDefine.GetListMember;

namespace ClientEngine.Controller
{
    /// <summary>
    /// This class is for contaning the global veriable for Client Engine
    /// </summary>
    public class CClientEngineDataBuffer
    {
        /// <summary>
        /// Single shared instance, created on the first read of GetInstance and returned on every
        /// later read.
        /// </summary>
        private static CClientEngineDataBuffer m_This;

        private List<CDataStructGetListMember.SystemSpeedDial> m_lstSpeedDialCollector;

        /// <summary>
        /// While set, AllTenantSpeedDialRequest makes no further calls and reports what has been
        /// collected so far.
        /// </summary>
        private bool m_bIsSpeedDialFail;
        private bool m_bIsPBXMode;
        /// <summary>
        /// Pending per-tenant requests in order; index 0 is the request whose call is made next.
        /// </summary>
        private List<SReqGetSystemSpeedDialWithAllTenant> m_SpeedDialRequestList;

        /// <summary>
        /// Get GetInstance
        /// </summary>
        public static CClientEngineDataBuffer GetInstance
        {
            get
            {
                if (CClientEngineDataBuffer.m_This == null)
                {
                    CClientEngineDataBuffer.m_This = new CClientEngineDataBuffer();
                }

                return CClientEngineDataBuffer.m_This;
            }
        }

        /// <summary>
        /// Get/Set SystemSpeedDialCollector storage
        /// </summary>
        public List<CDataStructGetListMember.SystemSpeedDial> SystemSpeedDialCollector
        {
            get 
            {
                // Created on first read, so callers of this property never get null.
                if (m_lstSpeedDialCollector == null)
                {
                    m_lstSpeedDialCollector = new List<CDataStructGetListMember.SystemSpeedDial>();
                }
                return m_lstSpeedDialCollector; 
            }
        }

        /// <summary>
        /// Set IsPbxMode
        /// </summary>
        public bool IsPBXMode
        {
            get
            {
                return m_bIsPBXMode;
            }
            set
            {
                m_bIsPBXMode = value;
            }
        }

        /// <summary>
        /// Set IsSpeedDialFail
        /// </summary>
        public bool IsSpeedDialFail
        {
            get
            {
                return m_bIsSpeedDialFail;
            }
            set
            {
                m_bIsSpeedDialFail = value;
            }
        }

        /// <summary>
        /// Increase Speed Dial Counter
        /// </summary>
        public void IncreaseSpeedDialCounter()
        { }

        /// <summary>
        /// Decrease Speed Dial Counter
        /// </summary>
        public void DecreaseSpeedDialCounter()
        {
            // Reads the field directly, so TenantSpeedDialRequestList must have been read once to
            // create the list. The count check keeps RemoveAt from throwing on an empty queue.
            if (m_SpeedDialRequestList.Count > 0)
            {
                m_SpeedDialRequestList.RemoveAt(0);
            }
            // For example, with two queued requests, the first call here removes the head and
            // makes the second request's call. The next call here empties the queue and delivers
            // the collector.
            AllTenantSpeedDialRequest();
        }

        /// <summary>
        /// Reset system speed dial buffer
        /// </summary>
        public void ResetSystemSpeedDialBuffer()
        {
            SystemSpeedDialCollector.Clear();
            TenantSpeedDialRequestList.Clear();
            // Cleared so that a failure from an earlier run does not stop the new run's calls.
            IsSpeedDialFail = false;
        }

        #region //Add for function 2050
        /// <summary>
        /// Get/Set SpeedDialRequest storage
        /// </summary>
        public List<SReqGetSystemSpeedDialWithAllTenant> TenantSpeedDialRequestList
        {
            get
            {
                if (m_SpeedDialRequestList == null)
                {
                    m_SpeedDialRequestList = new List<SReqGetSystemSpeedDialWithAllTenant>();
                }
                return m_SpeedDialRequestList;
            }
        }

        public void AllTenantSpeedDialRequest()
        {
            if (m_SpeedDialRequestList.Count > 0 && !IsSpeedDialFail)
            {
                m_SpeedDialRequestList[0].MakeCSTACall();
            }
            else
            {
                // If no callback is registered, the collected entries are not delivered anywhere.
                if (CClientEngineClientIF.m_GetAllTenantSystemSpeedDialReturn != null)
                {
                    CClientEngineClientIF.m_GetAllTenantSystemSpeedDialReturn(SystemSpeedDialCollector);
                }
            }
        }
        #endregion
    }
}
