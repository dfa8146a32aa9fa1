namespace Libra.Extentsions
{
    using System.Collections.Generic;

    /// <summary>
    /// 表格扩展方法集
    /// </summary>
    public static class ListExtensions
    { 
        /// <summary>
        /// Changes size of the list.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <param name="needCount">The new size.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <typeparam name="T">The element type of the list.</typeparam>
        public static void Resize<T>(this List<T> list, int needCount, T defaultValue)
        {
            if (list.Count != needCount)
            {
                if (list.Count < needCount)
                {
                    for (int i = needCount - list.Count; i > 0; i--)
                    {
                        list.Add(defaultValue);
                    }
                }
                else if (list.Count > needCount)
                {
                    for (int i = list.Count - needCount; i > 0; i--)
                    {
                        // Removing from the tail avoids shifting the remaining elements.
                        list.RemoveAt(list.Count - 1);
                    }
                }
            }
        }
    }
}
