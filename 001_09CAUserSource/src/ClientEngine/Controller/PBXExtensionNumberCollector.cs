/*
 * Keeps, for each server ascId, one Hashtable of PBX device numbers built up from extension and
 * trunk group lists. The three RegisterPBXExtension overloads merge their input into the ascId's
 * existing table, or a new one, and store it back. Repeated calls therefore add to and overwrite
 * earlier entries rather than replacing the table. Extension members are keyed by deviceNo with
 * deviceNumber as the value, trunk members by deviceNumber with coNo as the value, and both kinds
 * go into the same table. ClearPBXMonitorList drops one ascId's table, or every table for
 * ownServer.
 */
using System.Collections.Generic;
using ClientEngine.DataStructure;
using System.Collections;
namespace ClientEngine.Controller
{
    class PBXExtensionNumberCollector
    {
        private static PBXExtensionNumberCollector m_this;
        /// <summary>
        /// Scratch reference used only inside a register call; it is set back to null at the end of
        /// each call.
        /// </summary>
        private Hashtable m_HTExtCollector;
        /// <summary>
        /// Maps each ascId to its device table. It is created in the constructor, so an instance
        /// never holds null here.
        /// </summary>
        private Dictionary<int, Hashtable> m_ExtCollectorsByAscId;
        
        public PBXExtensionNumberCollector()
        {
            m_ExtCollectorsByAscId = new Dictionary<int, Hashtable>();
        }

        public static PBXExtensionNumberCollector GetInstance
        {
            get
            {
                if (m_this == null)
                {
                    m_this = new PBXExtensionNumberCollector();
                }
                return m_this;
            }
        }

        public Hashtable GetExtensionCollector(int ascId)
        {
            // Returns the stored table itself, so a caller's changes show up in later lookups. An
            // unknown ascId gives null.
            if (m_ExtCollectorsByAscId.ContainsKey(ascId) == true)
            {
                return m_ExtCollectorsByAscId[ascId];
            }
            return null;
        }

        /// <summary>
        /// Register PBX ExtNo For Event
        /// </summary>
        /// <param name="List"></param>
        public void RegisterPBXExtension(List<CDataStructGetListMember.ExtensionGroupMember> listExtDev, int ascId)
        {
            if (m_ExtCollectorsByAscId.ContainsKey(ascId) == true)
            {
                m_HTExtCollector = m_ExtCollectorsByAscId[ascId];
            }
            else
            {
                m_HTExtCollector = new Hashtable();
            }
            foreach (CDataStructGetListMember.ExtensionGroupMember extInfor in listExtDev)
            {
                // Adds new keys and overwrites existing ones, so the last member with a given
                // deviceNo wins. For example, two members with deviceNo 101 and numbers 2001 then
                // 2002 leave 2002.
                if (!m_HTExtCollector.ContainsKey(extInfor.deviceNo))
                {
                    m_HTExtCollector.Add(extInfor.deviceNo, extInfor.deviceNumber);
                }
                else
                {
                    m_HTExtCollector[extInfor.deviceNo] = extInfor.deviceNumber;
                }
            }

            // Stored back under ascId, which also records a table newly created above.
            m_ExtCollectorsByAscId[ascId] = m_HTExtCollector;
            m_HTExtCollector = null;
        }

        /// <summary>
        /// Register PBX ExtNo For Event
        /// </summary>
        /// <param name="List"></param>
        public void RegisterPBXExtension(Dictionary<string, CDataStructGetListMember.ExtensionGroupMember> listExtDev, int ascId)
        {
            if (m_ExtCollectorsByAscId.ContainsKey(ascId) == true)
            {
                m_HTExtCollector = m_ExtCollectorsByAscId[ascId];
            }
            else
            {
                m_HTExtCollector = new Hashtable();
            }

            foreach (CDataStructGetListMember.ExtensionGroupMember extInfor in listExtDev.Values)
            {
                // Same add-or-overwrite rule as the list overload, applied to the dictionary's
                // values; the dictionary's own keys are not used.
                if (!m_HTExtCollector.ContainsKey(extInfor.deviceNo))
                {
                    m_HTExtCollector.Add(extInfor.deviceNo, extInfor.deviceNumber);
                }
                else
                {
                    m_HTExtCollector[extInfor.deviceNo] = extInfor.deviceNumber;
                }
            }
            m_ExtCollectorsByAscId[ascId] = m_HTExtCollector;
            m_HTExtCollector = null;
        }

		/// <summary>
        /// Register PBX TrunkGroupNo For Event
        /// </summary>
        /// <param name="List"></param>
        public void RegisterPBXExtension(List<CDataStructGetListMember.TrunkGroupMember> trunkList, int ascId)
        {
            if (m_ExtCollectorsByAscId.ContainsKey(ascId) == true)
            {
                m_HTExtCollector = m_ExtCollectorsByAscId[ascId];
            }
            else
            {
                m_HTExtCollector = new Hashtable();
            }
            foreach (CDataStructGetListMember.TrunkGroupMember tgInfor in trunkList)
            {
                // Here deviceNumber is the key and coNo the value, with the same add-or-overwrite
                // rule.
                if (!m_HTExtCollector.ContainsKey(tgInfor.deviceNumber))
                {
                    m_HTExtCollector.Add(tgInfor.deviceNumber, tgInfor.coNo);
                }
                else
                {
					m_HTExtCollector[tgInfor.deviceNumber] = tgInfor.coNo;
                }
            }
            m_ExtCollectorsByAscId[ascId] = m_HTExtCollector;
            m_HTExtCollector = null;
        }

        /// <summary>
        /// Clear PBX Monitor List
        /// </summary>
        public void ClearPBXMonitorList(int ascId)
        {

            // ownServer clears every ascId's table, not just its own. Any other ascId removes only
            // its own table, and an unknown ascId leaves the dictionary unchanged.
            if (ascId == CDataStrucServerInfor.serverType.ownServer)
            {
                if (m_ExtCollectorsByAscId != null)
                {
                    m_ExtCollectorsByAscId.Clear();
                }
            }
            else
            {
                m_ExtCollectorsByAscId.Remove(ascId);
            }
        }


    }
}
