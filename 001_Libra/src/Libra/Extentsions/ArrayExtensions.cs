namespace Libra.Extentsions
{
    /// <summary>
    /// 数组实体扩展方法集
    /// </summary>
    public static class ArrayExtensions
    {
        /// <summary>
        /// Removes the element at an index. Array length decreased by 1.
        /// </summary>
        /// <param name="array">Origin array</param>
        /// <param name="index">Index</param>
        /// <typeparam name="T">Element type</typeparam>
        /// <returns>New array</returns>
        public static T[] RemoveAt<T>(this T[] array, int index)
        {
            // Any index at or past the end leaves the array as it is and returns the same
            // instance, not a copy. On an empty array every such index is a no-op.
            if (index < array.Length)
            {
                int oldLength = array.Length;

                T[] newArray = new T[oldLength - 1];

                // j trails i by one after the removed slot. For {a,b,c,d} with index 1, the result
                // is {a,c,d}.
                int j = 0;
                for (int i = 0; i < oldLength; i++)
                {
                    if (i != index)
                    {
                        newArray[j] = array[i];
                        j++;
                    }
                }

                return newArray;
            }

            return array;
        }

        /// <summary>
        /// Extend to a new array via the specified default values.
        /// The length of default array should be greater than 0.
        /// </summary>
        /// <param name="array">Original array.</param>
        /// <param name="defaultValues">Default values.</param>
        /// <typeparam name="T">Element type</typeparam>
        /// <returns>New array.</returns>
        public static T[] Extend<T>(this T[] array, params T[] defaultValues)
        {
            int oldSize = array.Length;
            int newSize = oldSize + defaultValues.Length;
            T[] newArray = new T[newSize];
            for (int index = 0; index < newSize; index++)
            {
                if (index < oldSize)
                {
                    newArray[index] = array[index];
                }
                else
                {
                    newArray[index] = defaultValues[index - oldSize];
                }
            }

            return newArray;
        }

        /// <summary>
        /// Resize the array to a new size with a default value.
        /// </summary>
        /// <param name="array">Original array.</param>
        /// <param name="size">Final size.</param>
        /// <param name="defaultValue">Default value.</param>
        /// <typeparam name="T">Element type.</typeparam>
        /// <returns>New array.</returns>
        public static T[] Resize<T>(this T[] array, int size, T defaultValue)
        {
            T[] newArray = new T[size];
            int oldSize = array.Length;
            for (int i = 0; i < size; i++)
            {
                if (i < oldSize)
                {
                    newArray[i] = array[i];
                }
                else
                {
                    newArray[i] = defaultValue;
                }
            }

            return newArray;
        }

        /// <summary>
        /// Resize the two-dimension array to a new size with a default value.
        /// </summary>
        /// <param name="array">Original array.</param>
        /// <param name="size1">Size for dimension 0.</param>
        /// <param name="size2">Size for dimension 1.</param>
        /// <param name="defaultValue">Default value.</param>
        /// <typeparam name="T">Element type.</typeparam>
        /// <returns>New array.</returns>
        public static T[,] Resize<T>(this T[,] array, int size1, int size2, T defaultValue)
        {
            T[,] newArray = new T[size1, size2];
            int oldSize1 = array.GetLength(0);
            int oldSize2 = array.GetLength(1);
            for (int i = 0; i < size1; i++)
            {
                for (int j = 0; j < size2; j++)
                {
                    if (i < oldSize1 && j < oldSize2)
                    {
                        newArray[i, j] = array[i, j];
                    }
                    else
                    {
                        newArray[i, j] = defaultValue;
                    }
                }
            }

            return newArray;
        }
    }
}
