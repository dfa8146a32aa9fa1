/*
 * Picks an index at random with a chance proportional to its weight.
 */
using System;
using UnityEngine;

namespace Libra.Collections
{
    public class WeightRandom
    {
        private int[] weights;
        private int total;

        private WeightRandom(params int[] weights)
        {
            this.weights = weights;
            total = 0;
            foreach (int weight in weights)
            {
                total += weight;
            }
        }

        public int GetIndex(int value)
        {
            if (weights.Length < 1)
            {
                return -1;
            }
            int tempWeight = 0;
            // Walks running totals and returns the first index whose total exceeds value. Weights
            // 1 and 3: value 0 gives 0, values 1 to 3 give 1, value 4 or more gives -1.
            for (int i = 0; i < weights.Length; i++)
            {
                tempWeight += weights[i];
                if (value < tempWeight)
                {
                    return i;
                }
            }
            return -1;
        }

        public int GetIndex()
        {
            // Unity's integer Range excludes its upper bound, so value falls in 0 to total minus
            // 1.
            int value = UnityEngine.Random.Range(0, total);
            return GetIndex(value);
        }

        public static WeightRandom Random(params int[] weights)
        {
            return new WeightRandom(weights);
        }
    }
}
