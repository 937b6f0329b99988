// Stand-in for ValreVex.Core.ThreadSafeCollection (a list shared between threads).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace ValreVex.Core
{
    /// <summary>
    /// A list shared between threads. Readers enumerate inside <c>using (CreateReaderLock())</c>;
    /// writers (<see cref="Add"/>, <see cref="Remove"/>) take the same lock, so
    /// nothing changes while a reader holds it. The lock is re-entrant on one thread. Enumeration
    /// walks a copy taken under the lock, so it is also safe without one.
    /// </summary>
    public class ThreadSafeCollection<T> : IEnumerable<T>
    {
        private readonly List<T> m_items = new List<T>();

        /// <summary>
        /// Holds the lock until disposed (on the same thread).
        /// </summary>
        public IDisposable CreateReaderLock()
        {
            return new ReaderLock(m_items);
        }

        public void Add(T item)
        {
            lock (m_items)
            {
                m_items.Add(item);
            }
        }

        public bool Remove(T item)
        {
            lock (m_items)
            {
                return m_items.Remove(item);
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            lock (m_items)
            {
                return ((IEnumerable<T>)m_items.ToArray()).GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private sealed class ReaderLock : IDisposable
        {
            private object m_lock;

            public ReaderLock(object syncRoot)
            {
                Monitor.Enter(syncRoot);
                m_lock = syncRoot;
            }

            public void Dispose()
            {
                if (m_lock != null)
                {
                    Monitor.Exit(m_lock);
                    m_lock = null;
                }
            }
        }
    }
}
