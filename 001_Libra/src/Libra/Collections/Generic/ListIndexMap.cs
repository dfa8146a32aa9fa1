/*
 * Extends the slot map with a dense list of the stored values, plus a second slot map holding each
 * slot's position in that list. Removing a slot shifts later positions down so the list has no
 * gaps.
 */
using System.Collections;
using System.Collections.Generic;

namespace Libra.Collections.Generic
{
    public class ListIndexMap<T> : IndexMap<T>
    {
        public ListIndexMap()
        {
            Values = new List<T>();
            m_IndexMap = new IndexMap<byte>();
        }

        public int Count { get { return Values.Count; } }
        public IList<T> Values { get; private set; }

        private IndexMap<byte> m_IndexMap;

        public override void SetValue(int index, T value)
        {
            if (HasValue(index))
            {
                Values[m_IndexMap[index]] = value;
            }
            else
            {
                Values.Add(value);
                // Positions are stored as bytes; with 64 slots the largest position is 63.
                m_IndexMap[index] = (byte)(Values.Count - 1);
            }
            base.SetValue(index, value);
        }

        public override void RemoveValue(int index)
        {
            if (!HasValue(index))
            {
                return;
            }
            byte removedPos = m_IndexMap[index];
            Values.RemoveAt(removedPos);
            // Example: slots 3, 7 and 9 at positions 0, 1, 2; removing slot 7 drops position 1 and
            // moves slot 9 to position 1.
            for (int i = 0; i < 64; i++)
            {
                if (i != index && HasValue(i) && m_IndexMap[i] > removedPos)
                {
                    m_IndexMap[i] = (byte)(m_IndexMap[i] - 1);
                }
            }
            base.RemoveValue(index);
        }

        public override void Clear()
        {
            base.Clear();
            Values.Clear();
        }
    }
}
