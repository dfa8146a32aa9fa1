namespace Libra.Extentsions
{
    using UnityEngine;
    /// <summary>
    /// The float versions truncate toward zero before delegating, so 45.9 behaves as 45 and -0.7 as
    /// 0.
    /// </summary>
    public static class FloatExtensions
    {
        /// <summary>
        /// Returns a 2D direction around z axis.
        /// </summary>
        /// <param name="angle">angle as degrees.</param>
        /// <returns>The direction.</returns>
        public static Vector3 Vec3AroundZ(this float angle)
        {
            // Only whole degrees count: 89.99 becomes 89, not 90.
            return ((int)angle).Vec3AroundZ();
        }

        /// <summary>
        /// Returns a direction around y axis.
        /// </summary>
        /// <param name="angle">angle as degrees.</param>
        /// <returns>The direction.</returns>
        public static Vector3 Vec3AroundY(this float angle)
        {
            return ((int)angle).Vec3AroundY();
        }

        /// <summary>
        /// Returns a direction around x axis.
        /// </summary>
        /// <param name="angle">angle as degrees.</param>
        /// <returns>The direction.</returns>
        public static Vector3 Vec3AroundX(this float angle)
        {
            return ((int)angle).Vec3AroundX();
        }

        /// <summary>
        /// Returns a 2D direction as angle vector.
        /// </summary>
        /// <param name="angle">angle as degrees.</param>
        /// <returns>The direction.</returns>
        public static Vector2 Vec2(this float angle)
        {
            return ((int)angle).Vec2();
        }
    }
}
