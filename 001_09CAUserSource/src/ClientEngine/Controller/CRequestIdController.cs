/*
 * Issues request IDs for outgoing API calls and keeps, per ID, the data needed when the reply
 * arrives. m_HtReqIdCollection maps each pending ID to its API function and acts as the master
 * table. Four side tables keyed by the same ID can also hold an extension number, a server ascId,
 * an extra string and a RequestType. Each RegisterFunctionID overload takes a fresh ID and fills
 * the master table plus the side tables it has data for. The Get methods return a default when an
 * ID is absent, and RemoveFunctionID or the Clear methods drop entries.
 */
using ClientEngine.DataStructure;
using System;
using System.Collections.Generic;

namespace ClientEngine.Controller
{
    class CRequestIdController
    {
        //-------------------IdCollector-------------------//
        /// <summary>
        /// Key : reqId(Base CstaCallback.csta.reqId), Value : RequestType Enum
        /// </summary>
        private static System.Collections.Hashtable m_HtReqIdCollection = new System.Collections.Hashtable();
        /// <summary>
        /// Side table from ID to extension number, filled only by the overloads that take
        /// callNumber.
        /// </summary>
        private static System.Collections.Hashtable m_HtExtensionNumCollection = new System.Collections.Hashtable();
        /// <summary>
        /// Side table from ID to ascId; GetServerType treats an ID without an entry as ownServer.
        /// </summary>
        private static System.Collections.Hashtable m_HTReqIdServerBaseCollector = new System.Collections.Hashtable();
        /// <summary>
        /// Side table from ID to savedString, filled only by the four-argument overload.
        /// </summary>
        private static System.Collections.Hashtable m_HtStringCollection = new System.Collections.Hashtable();
        /// <summary>
        /// Side table from ID to RequestType, filled only by the overloads that take a requestType.
        /// </summary>
        private static System.Collections.Hashtable m_HtRequestTypeCollection = new System.Collections.Hashtable();
        //-------------------IdCollector-------------------//

        private const int INT_MAXLIMIT_REQID = 24575;

        /// <summary>
        /// Reset current reqID
        /// </summary>
        private static int GetFuncID()
        {
            // IDs run from 1 to 24575 and then wrap back to 1. Because the counter starts at 0 and
            // is incremented before use, 0 is never issued.
            IncreaseCurrentID();

            // IDs still pending are skipped. For example, with the counter at 24575 and ID 1
            // pending, the next ID is 2.
            while (m_HtReqIdCollection.ContainsKey(m_intCurrentID))
            {
                IncreaseCurrentID();
            }

            return m_intCurrentID;
        }

        /// <summary>
        /// Last ID issued, shared by all callers through the static methods.
        /// </summary>
        private static int m_intCurrentID = 0;

        private static void IncreaseCurrentID()
        {
            if (m_intCurrentID < INT_MAXLIMIT_REQID)
            {
                m_intCurrentID++;
            }
            else
            {
                m_intCurrentID = 1;
            }
        }

        /// <summary>
        /// Register function for request normal
        /// </summary>
        public static int RegisterFunctionID(CDataStrucMain.APIFunctonList funcName)
        {
            // The ID is taken first and then added to the master table, which marks it as in use
            // for later GetFuncID calls.
            int funcId = GetFuncID();
            m_HtReqIdCollection.Add(funcId, funcName);

            System.Console.WriteLine("[Add List]ID:" + funcId + " funcName" + funcName);
            return funcId;
        }

        /// <summary>
        /// Register function for request as requestType (ex. normal, special, head ner ab).
        /// </summary>
        /// <param name="requestType">Request type ex. normal, special, etc.</param>
        public static int RegisterFunctionID(CDataStrucMain.APIFunctonList funcName, CDataStrucMain.RequestType requestType)
        {
            int funcId = GetFuncID();
            m_HtReqIdCollection.Add(funcId, funcName);

            #region For K#
            m_HtRequestTypeCollection.Add(funcId, requestType);
            #endregion

            System.Console.WriteLine("[Add List]ID:" + funcId + " funcName" + funcName + " requestType:" + requestType.ToString());

            return funcId;
        }

        /// <summary>
        /// Register function for request as server type (ex. agent, two server, etc.).
        /// </summary>
        /// <param name="ascId">Server type ex. agent, two server, etc.</param>
        public static int RegisterFunctionID(CDataStrucMain.APIFunctonList funcName, int ascId)
        {
            int funcId = GetFuncID();
            m_HtReqIdCollection.Add(funcId, funcName);
            // Hashtable.Add throws if the key already exists. GetFuncID checks only
            // m_HtReqIdCollection, so every side table must lose an ID's entry when the master
            // table does.
            m_HTReqIdServerBaseCollector.Add(funcId, ascId);

            System.Console.WriteLine("[Add List]ID:" + funcId + " funcName" + funcName + " [AscId]" + ascId);
            return funcId;
        }

        /// <summary>
        /// Register function for request as common extension number
        /// </summary>
        public static int RegisterFunctionID(CDataStrucMain.APIFunctonList funcName, string callNumber)
        {
            int funcId = GetFuncID();
            m_HtReqIdCollection.Add(funcId, funcName);
            m_HtExtensionNumCollection.Add(funcId, callNumber);

            System.Console.WriteLine("[Add List]ID:" + funcId + " funcName" + funcName);
            return funcId;
        }

        /// <summary>
        /// Register function for request as common extension number
        /// </summary>
        public static int RegisterFunctionID(CDataStrucMain.APIFunctonList funcName, string callNumber, int ascId)
        {
            int funcId = GetFuncID();
            m_HtReqIdCollection.Add(funcId, funcName);
            m_HtExtensionNumCollection.Add(funcId, callNumber);
            m_HTReqIdServerBaseCollector.Add(funcId, ascId);
            System.Console.WriteLine("[Add List]ID:" + funcId + " [funcName]" + funcName + " [ServerType]" + ascId);
            return funcId;
        }

        /// <summary>
        /// 追加メソッド: Register function for request as have second string. (BatchFeatureControl)
        /// </summary>
        public static int RegisterFunctionID(CDataStrucMain.APIFunctonList funcName, string savedString, string callNumber, CDataStrucMain.RequestType requestType)
        {
            int funcId = GetFuncID();
            m_HtReqIdCollection.Add(funcId, funcName);
            m_HtExtensionNumCollection.Add(funcId, callNumber);
            m_HtStringCollection.Add(funcId, savedString);

            #region For K#
            m_HtRequestTypeCollection.Add(funcId, requestType);
            #endregion

            System.Console.WriteLine("[Add List]ID:" + funcId + " funcName" + funcName + " string1:" + savedString + " callNumber:" + callNumber + " requestType:" + requestType.ToString());
            return funcId;
        }

        /// <summary>
        /// Remove functionID
        /// </summary>
        /// <param name="funcId">Function ID</param>
        public static void RemoveFunctionID(int funcId)
        {
            System.Console.WriteLine("[Remove List]ID:" + funcId);
            // NextAPICall below runs before any entry is removed, so during that call this ID is
            // still present in every table it was registered in.
            LoggerIF.CEngineLog.writeInfo("[Remove List]ID:" + funcId);
            // for new api calling order
            CAPIReqController.GetInstance.NextAPICall();

            // Each table is checked separately, because an ID has entries only in the side tables
            // its register overload filled.
            if (m_HtReqIdCollection.Contains(funcId))
            {
                m_HtReqIdCollection.Remove(funcId);
            }

            if (m_HtExtensionNumCollection.Contains(funcId))
            {
                m_HtExtensionNumCollection.Remove(funcId);
            }

            if (m_HTReqIdServerBaseCollector.Contains(funcId))
            {
                m_HTReqIdServerBaseCollector.Remove(funcId);
            }

            if (m_HtStringCollection.Contains(funcId))
            {
                m_HtStringCollection.Remove(funcId);
            }

            if (m_HtRequestTypeCollection.Contains(funcId))
            {
                m_HtRequestTypeCollection.Remove(funcId);
            }
        }

        /// <summary>
        /// Returns the live master table, not a copy; changes made through it affect which IDs
        /// GetFuncID treats as pending.
        /// </summary>
        public static System.Collections.Hashtable HtReqIdCollection
        {
            get
            {
                return m_HtReqIdCollection;
            }
        }

        /// <summary>
        /// For Outbound connect failed
        /// </summary>
        /// <returns></returns>
        public static CDataStrucMain.APIFunctonList GetFunctionName(int funcId)
        {
            // An unknown or already removed ID gives APIFunctonList.Error instead of throwing.
            if (m_HtReqIdCollection.Contains(funcId))
            {
                return (CDataStrucMain.APIFunctonList)m_HtReqIdCollection[funcId];
            }
            else
            {
                return CDataStrucMain.APIFunctonList.Error;
            }

        }

        /// <summary>
        /// Get Server type for each Function
        /// </summary>
        public static int GetServerType(int funcId)
        {
            // The stored value is unboxed straight to int.
            if (m_HTReqIdServerBaseCollector.Contains(funcId))
            {
                return (int)m_HTReqIdServerBaseCollector[funcId];
            }
            else
            {
                return CDataStrucServerInfor.serverType.ownServer;
            }
        }

        /// <summary>
        /// Get Common Extension Number for each Function
        /// </summary>
        public static string GetExtensionNumber(int funcId)
        {
            // A missing ID gives null rather than an empty string.
            if (m_HtExtensionNumCollection.Contains(funcId))
            {
                return m_HtExtensionNumCollection[funcId].ToString();
            }
            else
            {
                return null;
            }
        }

        public static string GetSavedString(int funcId)
        {
            if (m_HtStringCollection.Contains(funcId))
            {
                return m_HtStringCollection[funcId].ToString();
            }
            else
            {
                return null;
            }
        }

        public static CDataStrucMain.RequestType GetSavedRequestType(int funcId)
        {
            // IDs registered without a RequestType read back as Normal.
            if (m_HtRequestTypeCollection.Contains(funcId))
            {
                return (CDataStrucMain.RequestType)m_HtRequestTypeCollection[funcId];
            }
            else
            {
                return CDataStrucMain.RequestType.Normal;
            }
        }

        /// <summary>
        /// Clear all controller for id collector list (Universal Failure Event)
        /// </summary>
        public static void ClearIdCollectorList()
        {
            LoggerIF.CEngineLog.writeInfo("[CRequestIdController][ClearIdCollectorList]Clear all controller");
            // Empties all five tables, including the BatchFeatureControl IDs that the
            // LAN-disconnect variant keeps. The ID counter is not reset, so numbering continues
            // from the last ID issued.
            if (m_HtReqIdCollection != null)
            {
                m_HtReqIdCollection.Clear();
            }

            if (m_HtExtensionNumCollection != null)
            {
                m_HtExtensionNumCollection.Clear();
            }

            if (m_HTReqIdServerBaseCollector != null)
            {
                m_HTReqIdServerBaseCollector.Clear();
            }

            if (m_HtStringCollection != null)
            {
                m_HtStringCollection.Clear();
            }

            if (m_HtRequestTypeCollection != null)
            {
                m_HtRequestTypeCollection.Clear();
            }
        }

        /// <summary>
        /// Removes every key of table that is no longer in m_HtReqIdCollection. It enumerates a
        /// clone because removing from a Hashtable while enumerating it throws; the removals go to
        /// the original table.
        /// </summary>
        private static void RemoveEntriesNotPending(System.Collections.Hashtable table)
        {
            System.Collections.Hashtable tempHashtable = (System.Collections.Hashtable)table.Clone();
            foreach (object id in tempHashtable.Keys)
            {
                if (!m_HtReqIdCollection.ContainsKey(id))
                {
                    table.Remove(id);
                }
            }
        }

        /// <summary>
        /// Clear all controller for id collector list, mainly for Only API and Hybrid Mode (Universal Failure Event)
        /// </summary>
        public static void ClearIdCollectorListLANDisconnected()
        {
            // Keeps only pending BatchFeatureControl requests: they stay in the master table, and
            // the pruning below keeps their side entries. For example, with pending IDs 5 (another
            // function) and 6 (BatchFeatureControl), both with extension entries, only ID 6 is
            // left in every table afterwards.
            try
            {
                LoggerIF.CEngineLog.writeInfo("[CRequestIdController][ClearIdCollectorListLANDisconnected]Clear all controller");
                // 对 m_HtReqIdCollection 只是除了特殊需调的功能外，清除 （E-WFM指摘再実対応No_172 No_173対応）
                if (m_HtReqIdCollection != null && m_HtReqIdCollection.Count > 0)
                {
                    System.Collections.Hashtable tempHashtable = (System.Collections.Hashtable)m_HtReqIdCollection.Clone();

                    // Keys are cast to int; every key here comes from GetFuncID.
                    foreach (int id in tempHashtable.Keys)
                    {
                        if ((CDataStrucMain.APIFunctonList)m_HtReqIdCollection[id] != CDataStrucMain.APIFunctonList.BatchFeatureControl)
                        {
                            m_HtReqIdCollection.Remove(id);
                        }
                    }

                    tempHashtable.Clear();
                    tempHashtable = null;
                }

                // Side tables are pruned only after the master table is final, since pruning keeps
                // exactly the IDs still in it.
                if (m_HtExtensionNumCollection != null)
                {
                    RemoveEntriesNotPending(m_HtExtensionNumCollection);
                }

                if (m_HtStringCollection != null)
                {
                    RemoveEntriesNotPending(m_HtStringCollection);
                }

                if (m_HtRequestTypeCollection != null)
                {
                    RemoveEntriesNotPending(m_HtRequestTypeCollection);
                }

                // Same pruning as RemoveEntriesNotPending, done inline for the ascId table.
                if (m_HTReqIdServerBaseCollector != null && m_HTReqIdServerBaseCollector.Count > 0)
                {
                    System.Collections.Hashtable tempHashtable = (System.Collections.Hashtable)m_HTReqIdServerBaseCollector.Clone();

                    foreach (int id in tempHashtable.Keys)
                    {
                        if (!m_HtReqIdCollection.ContainsKey(id))
                        {
                            m_HTReqIdServerBaseCollector.Remove(id);
                        }
                    }

                    tempHashtable.Clear();
                    tempHashtable = null;
                }
            }
            catch (Exception ex)
            {
                // An exception stops the clearing where it happened and is only logged; tables
                // already processed stay pruned.
                LoggerIF.CEngineLog.writeInfo("[CRequestIdController][ClearIdCollectorListLANDisconnected] Exception: " + ex.Message);
            }
        }

        /// <summary>
        /// Clear all controller for id collector list, mainly for Hybrid Mode, only clear special ascId (Universal Failure Event)
        /// </summary>
        public static void ClearIdCollectorListLANDisconnected(int ascId)
        {
            // Only IDs with a recorded ascId are visited, so IDs registered without one are left
            // alone. Unlike the overload above, BatchFeatureControl requests on this ascId are
            // removed too. For example, with pending IDs 7 (ascId 2) and 8 (ascId 3) and ascId 2,
            // every entry for 7 is removed and 8 is kept.
            try
            {
                LoggerIF.CEngineLog.writeInfo(string.Format("[CRequestIdController][ClearIdCollectorListLANDisconnected]Clear all controller for ascId {0}", ascId));

                if (m_HTReqIdServerBaseCollector != null && m_HTReqIdServerBaseCollector.Count > 0)
                {
                    System.Collections.Hashtable tempHashtable = (System.Collections.Hashtable)m_HTReqIdServerBaseCollector.Clone();

                    foreach (int id in tempHashtable.Keys)
                    {
                        // A server entry whose ID is no longer pending is dropped, whatever its
                        // ascId.
                        if (!m_HtReqIdCollection.ContainsKey(id))
                        {
                            m_HTReqIdServerBaseCollector.Remove(id);
                        }
                        else if ((int)m_HTReqIdServerBaseCollector[id] == ascId)
                        {
                            // Hashtable.Remove does nothing for a missing key, so side tables
                            // without this ID need no check.
                            m_HtReqIdCollection.Remove(id);
                            m_HTReqIdServerBaseCollector.Remove(id);
                            m_HtExtensionNumCollection.Remove(id);
                            m_HtStringCollection.Remove(id);
                            m_HtRequestTypeCollection.Remove(id);
                        }
                    }

                    tempHashtable.Clear();
                    tempHashtable = null;
                }
            }
            catch (Exception ex)
            {
                LoggerIF.CEngineLog.writeInfo("[CRequestIdController][ClearIdCollectorListLANDisconnected] Exception: " + ex.Message);
            }
        }
    }
}
