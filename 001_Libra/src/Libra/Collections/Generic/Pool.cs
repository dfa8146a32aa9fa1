/*
 * Object pool that creates elements through a factory and tracks every element ever created, those
 * handed out, and those free on a stack. Construct takes from the free stack and records the
 * element as used, Collect returns one, and CollectAll makes every element free again. Enumeration
 * covers all elements, used or not.
 */
using System.Collections;
using System.Collections.Generic;

namespace Libra.Collections.Generic
{
    public class Pool<T> : IEnumerable<T>
    {
        public delegate T FactroyHandler();

        private FactroyHandler m_FactroyHandler;

        public Pool(FactroyHandler factoryhandler)
            : this(0, factoryhandler)
        {
        }

        public Pool(short size, FactroyHandler factoryhandler)
        {
            m_FactroyHandler = factoryhandler;
            // Pre-creates size free elements; size 0 starts empty.
            CreatePool(size);
        }

        private List<T> m_TList = new List<T>();
        private List<T> m_UsedTList = new List<T>();
        private Stack<T> m_UnusedTStack = new Stack<T>();

        public int freeCount
        {
            get
            {
                return this.m_TList.Count - this.m_UsedTList.Count;
            }
        }

        public int usedCount
        {
            get
            {
                return this.m_UsedTList.Count;
            }
        }

        public void CreatePool(short size)
        {
            for (int i = 0; i < size; i++)
            {
                _AddElement();
            }
        }

        public T GetUsed(int index)
        {
            return m_UsedTList[index];
        }

        /// <summary>
        /// Grows the pool by one factory element when Construct yields null, so the result is null
        /// only if the factory's is.
        /// </summary>
        public T ConstructForced()
        {
            T t = Construct();
            if (null == t)
            {
                _AddElement();
                t = Construct();
            }
            return t;
        }

        public T Construct()
        {
            if (m_UnusedTStack.Count > 0)
            {
                T t = m_UnusedTStack.Pop();
                m_UsedTList.Add(t);
                return t;
            }
            else {
                // Returns default when no element is free; the pool does not grow here.
                return default(T);
            }
        }

        public void Collect(T t)
        {
            // Elements not currently handed out are ignored, so collecting the same one twice does
            // not push it twice.
            if (m_UsedTList.Remove(t))
            {
                m_UnusedTStack.Push(t);
            }
        }

        public void CollectAll()
        {
            // Elements still held by callers are counted free again.
            m_UsedTList.Clear();
            m_UnusedTStack.Clear();
            for (int i = 0, iLength = m_TList.Count; i < iLength; i++)
            {
                m_UnusedTStack.Push(m_TList[i]);
            }
        }

        public void Clear()
        {
            // Forgets every element; later Construct calls return default until the pool is
            // refilled.
            this.m_TList.Clear();
            this.m_UsedTList.Clear();
            this.m_UnusedTStack.Clear();
        }

        private void _AddElement()
        {
            T t = m_FactroyHandler();
            m_TList.Add(t);
            m_UnusedTStack.Push(t);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return m_TList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_TList.GetEnumerator();
        }
    }
}
