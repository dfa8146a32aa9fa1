/*
 * Rotation and angle helpers for 3D vectors, in degrees. Each rotation fills a 3x3 block inside a
 * zeroed Matrix4x4; MultiplyVector ignores the matrix's fourth row and column.
 */
using UnityEngine;

namespace Libra.Extentsions
{
    /// <summary>
    /// Vector3扩展方法
    /// </summary>
    public static class Vector3Extensions
    {
        /// <summary>
        /// 计算和Y轴水平面的夹角
        /// </summary>
        public static float AngleAroundY(this Vector3 v)
        {
            v.y = 0;
            Vector3 target = v.normalized;

            // y is zeroed first, so this is the angle from +X within the XZ plane. It is negative
            // when the flattened z is below zero, e.g. (0,0,1) gives 90 and (0,0,-1) gives -90.
            float a = Vector3.Angle(Vector3.right, target);
            if (Vector3.Cross(Vector3.right, target).y > 0)
            {
                a *= -1;
            }

            return a;
        }

        /// <summary>
        /// 绕X轴旋转
        /// </summary>
        public static Vector3 RotateAroundX(this Vector3 v, float angle)
        {
            // Maps y to cos*y + sin*z and z to cos*z - sin*y, so an angle of 90 turns (0,1,0) into
            // (0,0,-1).
            float f = Mathf.Deg2Rad * angle;
            float cosA = Mathf.Cos(f);
            float sinA = Mathf.Sin(f);
            Matrix4x4 matrix = new Matrix4x4();
            matrix.m00 = 1;
            matrix.m11 = cosA;
            matrix.m12 = sinA;
            matrix.m21 = -sinA;
            matrix.m22 = cosA;
            return matrix.MultiplyVector(v);
        }

        /// <summary>
        /// 绕Y轴旋转
        /// </summary>
        public static Vector3 RotateAroundY(this Vector3 v, float angle)
        {
            // With this matrix, x becomes cos*x - sin*z and z becomes sin*x + cos*z, so 90 turns
            // (1,0,0) into (0,0,1).
            float f = Mathf.Deg2Rad * angle;
            float cosA = Mathf.Cos(f);
            float sinA = Mathf.Sin(f);
            Matrix4x4 matrix = new Matrix4x4();
            matrix.m00 = cosA;
            matrix.m02 = -sinA;
            matrix.m11 = 1;
            matrix.m20 = sinA;
            matrix.m22 = cosA;
            return matrix.MultiplyVector(v);
        }

        /// <summary>
        /// 绕Z轴旋转
        /// </summary>
        public static Vector3 RotateAroundZ(this Vector3 v, float angle)
        {
            // With this matrix, x becomes cos*x + sin*y and y becomes cos*y - sin*x, so 90 turns
            // (1,0,0) into (0,-1,0).
            float f = Mathf.Deg2Rad * angle;
            float cosA = Mathf.Cos(f);
            float sinA = Mathf.Sin(f);
            Matrix4x4 matrix = new Matrix4x4();
            matrix.m00 = cosA;
            matrix.m01 = sinA;
            matrix.m10 = -sinA;
            matrix.m11 = cosA;
            matrix.m22 = 1;
            return matrix.MultiplyVector(v);
        }
    }
}
