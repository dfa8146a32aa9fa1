using UnityEngine;

public static class Bezier
{
    /// <summary>
    /// 二阶贝塞尔曲线
    /// </summary>
    /// <param name="P0">第0控制点</param>
    /// <param name="P1">第1控制点</param>
    /// <param name="t">time</param>
    public static Vector3 BezierCurve(Vector3 P0, Vector3 P1, float t)
    {
        Vector3 B = Vector3.zero;
        float c = 1 - t;
        // Linear blend. t 0 gives P0, t 1 gives P1, and t 0.25 gives 0.75 P0 + 0.25 P1. t is not
        // clamped.
        B = c * P0 + P1 * t;
        return B;
    }

    /// <summary>
    /// 三阶贝塞尔曲线
    /// </summary>
    /// <param name="P0">第0控制点</param>
    /// <param name="P1">第1控制点</param>
    /// <param name="P2">第2控制点</param>
    /// <param name="t">time</param>
    public static Vector3 BezierCurve(Vector3 P0, Vector3 P1, Vector3 P2, float t)
    {
        Vector3 B = Vector3.zero;
        float c1 = (1 - t) * (1 - t);
        float c2 = t * (1 - t);
        float c3 = t * t;
        // The weights sum to 1. For t 0.5 this gives 0.25 P0 + 0.5 P1 + 0.25 P2.
        B = P0 * c1 + 2 * c2 * P1 + c3 * P2;
        return B;
    }

    /// <summary>
    /// 四阶贝塞尔曲线
    /// </summary>
    /// <param name="P0">第0控制点</param>
    /// <param name="P1">第1控制点</param>
    /// <param name="P2">第2控制点</param>
    /// <param name="P3">第3控制点</param>
    /// <param name="t">time</param>
    public static Vector3 BezierCurve(Vector3 P0, Vector3 P1, Vector3 P2, Vector3 P3, float t)
    {
        Vector3 B = Vector3.zero;
        float c1 = (1 - t) * (1 - t) * (1 - t);
        float c2 = (1 - t) * (1 - t) * t;
        float c3 = t * t * (1 - t);
        float c4 = t * t * t;
        // For t 0.5 the weights are 0.125, 0.375, 0.375 and 0.125; the curve starts at P0 and ends
        // at P3.
        B = P0 * c1 + 3 * c2 * P1 + 3 * c3 * P2 + P3 * c4;
        return B;
    }
}
