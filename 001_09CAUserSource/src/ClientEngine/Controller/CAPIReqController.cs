/*
 * Puts outgoing API requests in order. One shared list holds them in arrival order, and only the
 * request at the head is sent. NextAPICall drops the head and sends the next one. If MakeCSTACall
 * returns false, an error event with code -1 is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ClientEngine.APIRequestDataStrucDefine;

namespace ClientEngine.Controller
{
    class CAPIReqController
    {
        bool m_bIsQueueEnable = true;

        List<IBaseReqInterface> m_lstAPIQueue;

        static CAPIReqController m_This;

        public static CAPIReqController GetInstance
        {
            get
            {
                if (m_This == null)
                {
                    m_This = new CAPIReqController();
                }
                return m_This;
            }
        }

        List<IBaseReqInterface> GetAPIQueue
        {
            get
            {
                if (m_lstAPIQueue == null)
                {
                    m_lstAPIQueue = new List<IBaseReqInterface>();
                }
                return m_lstAPIQueue;
            }
        }

        // API를 Queue에 저장
        public void RegisterAPIQueue(IBaseReqInterface APIRequestStruc)
        {
            if (m_bIsQueueEnable)
            {
                GetAPIQueue.Add(APIRequestStruc);
                // A count of 1 means the queue was empty, so this request is sent now; for
                // example, with A pending, adding B makes the count 2, and B waits for
                // NextAPICall.
                if (GetAPIQueue.Count == 1)
                {
                    bool bRst = m_lstAPIQueue[0].MakeCSTACall();

                    if (bRst == false)
                    {
                        // A request that fails to send stays at the head; only NextAPICall or
                        // ClearAPIQueue removes it.
                        CClientEngineClientIF.InvokeAPIErrorEvent(-1);
                    }
                }
                LoggerIF.CEngineLog.writeInfo("[CAPIReqController][RegisterAPIQueue] API Queue: " + GetAPIQueue.Count);
            }
            else
            {
                // With queueing off, each request is sent at once, and the MakeCSTACall result is
                // not checked.
                APIRequestStruc.MakeCSTACall();
            }
        }

        // 다음 API 호출
        public void NextAPICall()
        {
            if (m_bIsQueueEnable)
            {
                if (GetAPIQueue.Count > 0)
                {
                    // The head is removed first, then the new head, if any, is sent.
                    m_lstAPIQueue.RemoveAt(0);
                }

                if (GetAPIQueue.Count > 0)
                {
                    bool bRst = m_lstAPIQueue[0].MakeCSTACall();

                    if (bRst == false)
                    {
                        CClientEngineClientIF.InvokeAPIErrorEvent(-1);
                    }
                }

                LoggerIF.CEngineLog.writeInfo("[CAPIReqController][NextAPICall] API Queue: " + GetAPIQueue.Count);
            }
        }

        // API Queue 삭제
        public void ClearAPIQueue()
        {
            // Pending requests are dropped without being sent; the next RegisterAPIQueue then
            // sends its request at once.
            GetAPIQueue.Clear();
        }
    }
}
