/*
 * Dictionary that also keeps keys and values in parallel lists in insertion order, so callers can
 * walk Values by position while still looking up by key. Add, Remove and Clear update all three
 * stores together, keeping position i of Keys and Values the same entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Libra.Collections.Generic
{
    public class ListDictionary<T1, T2> : IEnumerable<KeyValuePair<T1, T2>>
    {
        private Dictionary<T1, T2> m_Dic;
        private List<T1> m_KeyList;
        private List<T2> m_ValueList;

        public ListDictionary(int capacity)
        {
            this.m_Dic = new Dictionary<T1, T2>(capacity);
            this.m_KeyList = new List<T1>(capacity);
            this.m_ValueList = new List<T2>(capacity);
        }

        public ListDictionary()
        {
            this.m_Dic = new Dictionary<T1, T2>();
            this.m_KeyList = new List<T1>();
            this.m_ValueList = new List<T2>();
        }

        public T2 this[T1 index]
        {
            get
            {
                return m_Dic[index];
            }
            set
            {
                // Reading m_Dic first makes a missing key throw KeyNotFoundException, so the
                // setter only replaces existing entries and never adds.
                T2 oldValue = m_Dic[index];
                int valueIndex = m_KeyList.IndexOf(index);
                m_ValueList[valueIndex] = value;
                m_Dic[index] = value;
            }
        }

        public int Count
        {
            get
            {
                return m_ValueList.Count;
            }
        }

        public IList<T1> Keys
        {
            get
            {
                return this.m_KeyList;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy; removing entries while walking it shifts later values
        /// down.
        /// </summary>
        public IList<T2> Values
        {
            get
            {
                return this.m_ValueList;
            }
        }

        public Boolean ContainsKey(T1 key)
        {
            return this.m_Dic.ContainsKey(key);
        }

        /// <summary>
        /// Returns nothing; a missing key leaves value at its default.
        /// </summary>
        public void TryGetValue(T1 key, out T2 value)
        {
            this.m_Dic.TryGetValue(key, out value);
        }

        public void Add(T1 key, T2 value)
        {
            // A duplicate key throws here, before either list changes.
            this.m_Dic.Add(key, value);
            this.m_KeyList.Add(key);
            this.m_ValueList.Add(value);
        }

        public void Remove(T1 key)
        {
            // A missing key throws here; finding the position with IndexOf is linear in the number
            // of entries.
            T2 oldValue = m_Dic[key];
            int keyIndex = this.m_KeyList.IndexOf(key);
            this.m_KeyList.RemoveAt(keyIndex);
            this.m_ValueList.RemoveAt(keyIndex);
            this.m_Dic.Remove(key);
        }

        public void Clear()
        {
            this.m_Dic.Clear();
            this.m_KeyList.Clear();
            this.m_ValueList.Clear();
        }

        /// <summary>
        /// Enumeration goes through the inner dictionary, whose order is not guaranteed to match
        /// the insertion order the lists keep.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return this.m_Dic.GetEnumerator();
        }

        IEnumerator<KeyValuePair<T1, T2>> IEnumerable<KeyValuePair<T1, T2>>.GetEnumerator()
        {
            return this.m_Dic.GetEnumerator();
        }
    }
}
