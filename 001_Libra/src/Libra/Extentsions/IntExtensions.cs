namespace Libra.Extentsions
{
    using UnityEngine;
    /// <summary>
    /// Results are built in shared static fields, but Vector2 and Vector3 are structs, so each
    /// caller receives its own copy.
    /// </summary>
    public static class IntExtensions
    {
        private static Vector2 k_TmpVec2;
        private static Vector3 k_TmpVec3;

        /// <summary>
        /// Returns a 2D direction around z axis.
        /// </summary>
        /// <param name="angle">angle as degrees.</param>
        /// <returns>The direction.</returns>
        public static Vector3 Vec3AroundZ(this int angle)
        {
            var tmpVec2 = angle.Vec2(); 
            // Vec2 maps onto the XY plane with z = 0. For example, 90 gives (0,1,0).
            k_TmpVec3.Set(tmpVec2.x, tmpVec2.y, 0);
            return k_TmpVec3;
        }

        /// <summary>
        /// Returns a direction around y axis.
        /// </summary>
        /// <param name="angle">angle as degrees.</param>
        /// <returns>The direction.</returns>
        public static Vector3 Vec3AroundY(this int angle)
        {
            var tmpVec2 = angle.Vec2();
            // Vec2's y goes to z, so 90 gives (0,0,1) on the ground plane.
            k_TmpVec3.Set(tmpVec2.x, 0, tmpVec2.y);
            return k_TmpVec3;
        }

        /// <summary>
        /// Returns a direction around x axis.
        /// </summary>
        /// <param name="angle">angle as degrees.</param>
        /// <returns>The direction.</returns>
        public static Vector3 Vec3AroundX(this int angle)
        {
            var tmpVec2 = angle.Vec2();
            // Vec2's x goes to y and its y to z, so 0 gives (0,1,0).
            k_TmpVec3.Set(0, tmpVec2.x, tmpVec2.y);
            return k_TmpVec3;
        }

        /// <summary>
        /// Returns a 2D direction as angle vector.
        /// </summary>
        /// <param name="angle">angle as degrees.</param>
        /// <returns>The direction.</returns>
        public static Vector2 Vec2(this int angle)
        {
            // The angle is brought into 0..359 even for negatives. For example, -30 gives (-30 +
            // 360) % 360 = 330.
            angle = (angle % 360 + 360) % 360;
            // The four axis angles are set exactly, because tan is undefined at 90 and 270.
            if (angle == 0)
            {
                k_TmpVec2.Set(1, 0);
            }
            else if (angle == 90)
            {
                k_TmpVec2.Set(0, 1);
            }
            else if (angle == 180)
            {
                k_TmpVec2.Set(-1, 0);
            }
            else if (angle == 270)
            {
                k_TmpVec2.Set(0, -1);
            }
            else
            {
                // Between 90 and 270 the x sign flips so the vector points left. For 135, x = -1
                // and y = -1 * tan(135) = 1, which normalizes to about (-0.707, 0.707).
                var factorX = angle > 90 && angle < 270 ? -1 : 1;
                var x = factorX;
                var y = factorX * Mathf.Tan(angle * Mathf.Deg2Rad);
                k_TmpVec2.Set(x, y);
                k_TmpVec2.Normalize();
            }

            return k_TmpVec2;
        }
    }
}
