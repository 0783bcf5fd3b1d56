/*
 * Holds a bounded first-in-first-out buffer of DataInfo items behind a lock, with a
 * ManualResetEvent that is set while items are waiting. Push adds an item unless StaticCommon
 * already knows it or the queue holds it, and sets the event. Pop takes the oldest item and resets
 * the event once the queue is empty. A consumer can wait on SyncEvent and then call Pop.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using WebMonitor.Model;

namespace Gartador.Monitor.Engine.Common
{
    /// <summary>
    ///Url栈 以队列的方式实现，保证先压进去的先被拿出来
    /// </summary>
    public class UrlStack
    {
        private int m_maxCount = 2000;
        private Queue<object> m_queueMain = new Queue<object>();

        private ManualResetEvent m_syncEvent = new ManualResetEvent(false);

        /// <summary>
        ///同步事件对象 
        /// </summary>
        public ManualResetEvent SyncEvent
        {
            get { return m_syncEvent; }
        }

        /// <summary>
        /// 元素个数
        /// </summary>
        public int Count
        {
            get
            {
                if (m_queueMain == null)
                    return 0;
                return m_queueMain.Count;
            }
        }

        /// <summary>
        /// 创建新的监控单元栈实例
        /// </summary>
        public UrlStack()
        {
        }

        /// <summary>
        /// 创建新的监控单元栈实例
        /// </summary>
        /// <param name="maxCount">最大元素数量</param>
        public UrlStack(int maxCount)  : this()
        {
            // The capacity can only grow: 500 keeps 2000, 5000 gives 5000.
            m_maxCount = Math.Max(maxCount, m_maxCount);
        }

        /// <summary>
        /// 压栈
        /// </summary>
        /// <param name="uri">监控单元</param>
        public bool Push(object uri)
        {
            bool ret = true;
            lock (this)
            {
                // When full, the oldest item is dropped before the new one is checked.
                if (m_queueMain.Count >= m_maxCount)
                    m_queueMain.Dequeue();
                try
                {
                    // A non-DataInfo argument throws on the cast, and a null one throws on Md5;
                    // either way Push returns false.
                    DataInfo dInfo = (DataInfo)uri;
                    if (!StaticCommon.IsExist(dInfo.Md5) && !m_queueMain.Contains(uri) && !StaticCommon.listDatainfo.Contains(dInfo))
                    {
                        m_queueMain.Enqueue(uri);
                        m_syncEvent.Set();
                    }

                }
                catch
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// 出栈
        /// </summary>
        /// <returns></returns>
        public object Pop()
        {
            object obj = null;
            lock (this)
            {
                try
                {
                    // On an empty queue, Dequeue throws, and the catch leaves obj null.
                    obj = m_queueMain.Dequeue();
                  
                    // The event is reset after the last item is taken, so waiters block until the
                    // next Push.
                    if (m_queueMain.Count < 1)
                        m_syncEvent.Reset();
                }
                catch
                {

                }
            }
            return obj;
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            lock (this)
            {
                m_queueMain.Clear();
                m_syncEvent.Reset();
            }
        }
    }
}
