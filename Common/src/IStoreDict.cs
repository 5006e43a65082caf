using System.Collections;

namespace Common
{
    /// <summary>A key/value store.</summary>
    public interface IStoreDict
    {
        object this[object key] { get; set; }
        void Add(object key, object value);
        bool Contains(object key);
        object Get(object key);
        void Clear();
    }

    /// <summary>Makes stores.</summary>
    public static class StoreFactory
    {
        /// <summary>A store whose every call holds a lock, so threads may share it; it starts
        /// sized for the given number of entries.</summary>
        public static object CreateHashLockStore(int capacity)
        {
            return new HashLockStore(capacity);
        }

        private class HashLockStore : IStoreDict
        {
            private readonly Hashtable m_Table;

            public HashLockStore(int capacity)
            {
                m_Table = new Hashtable(capacity);
            }

            public object this[object key]
            {
                get { lock (m_Table) return m_Table[key]; }
                set { lock (m_Table) m_Table[key] = value; }
            }

            /// <summary>Adds the entry, or replaces the value of a key already held.</summary>
            public void Add(object key, object value)
            {
                this[key] = value;
            }

            public bool Contains(object key)
            {
                lock (m_Table) return m_Table.ContainsKey(key);
            }

            public object Get(object key)
            {
                return this[key];
            }

            public void Clear()
            {
                lock (m_Table) m_Table.Clear();
            }
        }
    }

    /// <summary>Settings of the shared stores.</summary>
    public class EncoreConfigInfo
    {
        private static readonly EncoreConfigInfo m_Instance = new EncoreConfigInfo();

        public static EncoreConfigInfo GetEncoreConfigInfo()
        {
            return m_Instance;
        }

        /// <summary>The number of entries a selection store is first sized for.</summary>
        public int SelectionZip { get; set; }
    }
}
