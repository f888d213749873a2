/*
 * Collects system speed-dial entries over a queue of SReqGetSystemSpeedDial requests and returns
 * them to the client. SpeedDialRequest makes the CSTA call of the head request. NextSpeedDial only
 * drops the head, so the caller has to call SpeedDialRequest after it to move on. When the queue
 * is empty or a call returns false, ReturnSpeedDialCollectionToClient clears the queue and passes
 * the collected entries to the CClientEngineClientIF callback. ResetSystemSpeedDialBuffer empties
 * both lists before a new run.
 */
using System.Collections.Generic;
using ClientEngine.DataStructure;
using ClientEngine.APIRequestDataStrucDefine.GetListMember;

namespace ClientEngine.Controller
{
    public class CGetSystemSpeedDialBuffer
    {
        private static CGetSystemSpeedDialBuffer m_This;

        private List<CDataStructGetListMember.SystemSpeedDial> m_lstSpeedDialCollector;
        /// <summary>
        /// Pending requests in order; index 0 is the next one to call.
        /// </summary>
        private List<SReqGetSystemSpeedDial> m_SpeedDialRequestList;

        /// <summary>
        /// Get GetInstance
        /// </summary>
        public static CGetSystemSpeedDialBuffer GetInstance
        {
            get
            {
                if (CGetSystemSpeedDialBuffer.m_This == null)
                {
                    CGetSystemSpeedDialBuffer.m_This = new CGetSystemSpeedDialBuffer();
                }

                return CGetSystemSpeedDialBuffer.m_This;
            }
        }

        /// <summary>
        /// Get/Set SystemSpeedDialCollector storage
        /// </summary>
        public List<CDataStructGetListMember.SystemSpeedDial> SystemSpeedDialCollector
        {
            get 
            {
                if (m_lstSpeedDialCollector == null)
                {
                    m_lstSpeedDialCollector = new List<CDataStructGetListMember.SystemSpeedDial>();
                }
                return m_lstSpeedDialCollector; 
            }
        }

        /// <summary>
        /// Get/Set SpeedDialRequest storage
        /// </summary>
        public List<SReqGetSystemSpeedDial> SystemSpeedDialRequestList
        {
            get 
            {
                if (m_SpeedDialRequestList == null)
                {
                    m_SpeedDialRequestList = new List<SReqGetSystemSpeedDial>();
                }
                return m_SpeedDialRequestList; 
            }
        }

        /// <summary>
        /// Reset system speed dial buffer
        /// </summary>
        public void ResetSystemSpeedDialBuffer()
        {
            SystemSpeedDialCollector.Clear();
            SystemSpeedDialRequestList.Clear();
        }

        /// <summary>
        /// Uses the field directly, so SystemSpeedDialRequestList must have been read once to
        /// create the list. An empty queue is left as it is.
        /// </summary>
        public void NextSpeedDial()
        {
            if (m_SpeedDialRequestList.Count > 0)
            {
                m_SpeedDialRequestList.RemoveAt(0);
            }
        }

        public void SpeedDialRequest()
        {
            if (m_SpeedDialRequestList.Count > 0)
            {
                bool isSucceeded = m_SpeedDialRequestList[0].MakeCSTACall();
                // A false result ends the run at once, and entries collected from earlier requests
                // are still returned.
                if (!isSucceeded)
                {
                    ReturnSpeedDialCollectionToClient();
                }
            }
            else
            {
                ReturnSpeedDialCollectionToClient();
            }
        }

        public void ReturnSpeedDialCollectionToClient()
        {
            // Only the queue is cleared here; the collector keeps its entries until
            // ResetSystemSpeedDialBuffer is called.
            SystemSpeedDialRequestList.Clear();
            if (CClientEngineClientIF.m_GetSystemSpeedDialReturn != null)
            {
                CDataStructGetListMember.GetSystemSpeedDial speedDialReturn = new CDataStructGetListMember.GetSystemSpeedDial();
                // The collector's entries are added to the list on the new return object, which is
                // what the callback receives.
                speedDialReturn.listSystemSpeedDial.AddRange(SystemSpeedDialCollector);
                CClientEngineClientIF.m_GetSystemSpeedDialReturn(speedDialReturn);
            }
        }
    }
}
