/*
 * Maps slots 0 to 63 to values, with a 64-bit mask recording which slots are set; indexes outside
 * that range fall outside the array.
 */
namespace Libra.Collections.Generic
{
    public class IndexMap<T>
    {
        private long m_IndexBit = 0;
        private T[] m_TArray = new T[64];

        public IndexMap() { }

        public T this[int index]
        {
            get { return m_TArray[index]; }
            set { SetValue(index, value); }
        }

        public bool isEmpty { get 
        { 
            return 0 == m_IndexBit;
        } }

        public bool HasValue(int index)
        {
            // Slot 5 counts as set when bit 1L << 5, value 32, is on in the mask.
            return (m_IndexBit & (1L << index)) == 0 ? false : true;

        }

        public virtual void SetValue(int index, T value)
        {
            m_IndexBit |= 1L << index;
            m_TArray[index] = value;
        }

        public virtual void RemoveValue(int index)
        {
            long filter = ~(1L << index);
            m_IndexBit &= filter;
            m_TArray[index] = default(T);
        }

        public virtual void Clear()
        {
            // Only clears the mask; stored values stay referenced until Dispose or an overwrite,
            // though HasValue reports them unset.
            m_IndexBit = 0;
        }

        public void Dispose()
        {
            Clear();
            for (int i = 0, iLength = m_TArray.Length; i < iLength; i++)
            {
                m_TArray[i] = default(T);
            }
        }
    }
}
