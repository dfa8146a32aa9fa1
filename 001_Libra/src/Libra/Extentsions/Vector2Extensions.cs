/*
 * Angle helpers for 2D vectors, in degrees. AngleTo and AngleToRight give a signed angle, and
 * AddAngle turns such an angle back into a unit vector through GetVector2ByAngle.
 */
using System;
using UnityEngine;

namespace Libra.Extentsions
{
    /// <summary>
    /// Vector2扩展方法
    /// </summary>
    public static class Vector2Extensions
    {
        private static Vector2 k_TmpVec2 = new Vector2(0, 0);

        /// <summary>
        /// 和右方向的夹角
        /// </summary>
        public static float AngleToRight(this Vector2 from)
        {
            return AngleTo(from, Vector2.right);
        }

        /// <summary>
        /// 两个向量的夹角
        /// </summary>
        public static float AngleTo(this Vector2 from, Vector2 to)
        {
            // Only z of the cross product is used. A z below zero gives a positive result, so
            // AngleToRight of (0,1) is 90 and of (0,-1) is -90; opposite vectors give -180.
            var norm = Vector3.Cross(from, to);
            var angle = Vector2.Angle(from, to);
            return norm.z < 0 ? angle : -angle;
        }

        /// <summary>
        /// 对当前方向加上一个角度后的向量
        /// </summary>
        public static Vector2 AddAngle(this Vector2 v, float angle)
        {
            return GetVector2ByAngle(v.AngleToRight() + angle);
        }

        /// <summary>
        /// 转为一个指定角度的向量
        /// </summary>
        public static Vector2 ToAngle(this Vector2 v, float angle)
        {
            return GetVector2ByAngle(angle);
        }

        static Vector2 GetVector2ByAngle(float angle)
        {
            // Wraps any degree value into [0, 360), e.g. -90 becomes 270; the four axis angles are
            // set exactly because tan is unbounded there.
            angle = (angle % 360 + 360) % 360;
            if (angle == 0)
            {
                k_TmpVec2.Set(1f, 0f);
            }
            else if (angle == 90)
            {
                k_TmpVec2.Set(0f, 1f);
            }
            else if (angle == 180)
            {
                k_TmpVec2.Set(-1f, 0f);
            }
            else if (angle == 270)
            {
                k_TmpVec2.Set(0f, -1f);
            }
            else
            {
                // x takes the sign of the half-plane and y = x * tan, e.g. 135 gives (-1, 1),
                // normalized to about (-0.707, 0.707).
                float x = (angle > 90f && angle < 270f) ? -1 : 1;
                float y = x * Mathf.Tan(angle * Mathf.PI / 180);
                k_TmpVec2.Set(x, y);
                k_TmpVec2.Normalize();
            }
            return k_TmpVec2;
        }
    }
}
