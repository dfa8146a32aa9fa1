/*
 * Looks up an object by the numeric range a value falls in.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Libra.Collections
{
    public class RegionMap
    {
        private Dictionary<Region, object> m_Dic = new Dictionary<Region, object>();

        public RegionMap()
        {

        }

        public void AddRegion(float min,float max, object obj)
        {
            // Bounds are sorted, so AddRegion(10, 0, a) stores the range 0 to 10. Adding the same
            // range twice throws, because both keys compare equal.
            float tempmin = Mathf.Min(min, max);
            float tempmax = Mathf.Max(min, max);
            m_Dic.Add(new Region(tempmin,tempmax), obj);
        }

        public object GetObject(float value)
        {
            foreach (KeyValuePair<Region, object> kv in m_Dic)
            {
                Region region = kv.Key;
                object obj = kv.Value;
                // Both ends are inclusive; with overlapping regions the first found in dictionary
                // enumeration wins, and null means no region matched.
                if (value >= region.min && value <= region.max)
                {
                    return obj;
                }
            }
            return null;
        }

        private struct Region
        {
            public Region(float min,float max)
            {
                this.min = min;
                this.max = max;
            }

            public float min { get; set; }
            public float max { get; set; }
        }
    }
}
