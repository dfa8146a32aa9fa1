/*
 * Per-frame host that updates every registered Looper and removes each finished one.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Libra
{
    internal class LooperManager : MonoBehaviour
    {
        List<Looper> m_LooperList = new List<Looper>();
        public void AddLoop(Looper looper)
        {
            m_LooperList.Add(looper);
        }

        void Update()
        {
            // i advances only when the Looper stays, since RemoveAt shifts the next one into index
            // i. Count is re-read, so loopers added during a handler are also updated this frame.
            for (int i = 0; i < m_LooperList.Count;)
            {
                if (m_LooperList[i].Update())
                {
                    i++;
                }
                else
                {
                    m_LooperList.RemoveAt(i);
                }
            }
        }
    }
}
