namespace Libra.Extentsions
{
    using UnityEngine;
    public static class TransformExtensions
    {
        /// <summary>
        /// Gets the full path of a transform.
        /// </summary>
        /// <returns>The full path of a transform.</returns>
        /// <param name="trans">transform.</param>
        public static string GetFullPath(this Transform trans)
        {
            string path = trans.name;
            while (trans.parent != null)
            {
                path = trans.parent.name + "/" + path;
                trans = trans.parent;
            }

            return path;
        }
    }
}
