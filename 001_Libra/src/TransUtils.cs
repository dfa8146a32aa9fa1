/*
 * Extension methods on Transform that overwrite one or two axes of the world or local position,
 * add an offset to one world axis, or use scale as a visibility switch. Each setter reads the
 * current vector and assigns a whole new Vector3 with only the named components changed, because
 * Vector3 is a struct and a component can't be assigned through the position property. The scale
 * pair treats a zero localScale as hidden and any other scale as shown, so objects stay active
 * while invisible; UITab and its panel rely on this.
 */
using UnityEngine;

/// <summary>
/// Transform 辅助方法
/// </summary>
public static class TransUtils
{
    /// <summary>
    /// set position's x only
    /// </summary>
    public static void SetX(this Transform trans, float x)
    {
        trans.position = new Vector3(x, trans.position.y, trans.position.z);
    }

    public static void SetY(this Transform trans, float y)
    {
        trans.position = new Vector3(trans.position.x, y, trans.position.z);
    }

    public static void SetZ(this Transform trans, float z)
    {
        trans.position = new Vector3(trans.position.x, trans.position.y, z);
    }  

    public static void SetXY (this Transform trans, float x, float y)
    {
        trans.position = new Vector3(x, y, trans.position.z);
    }

    public static void SetXZ(this Transform trans, float x, float z)
    {
        trans.position = new Vector3(x, trans.position.y, z);
    }

    public static void SetYZ (this Transform trans, float y, float z)
    {
        trans.position = new Vector3(trans.position.x, y, z);
    }

    /// <summary>
    /// The local variants use localPosition, so the given values are relative to the parent rather
    /// than in world space.
    /// </summary>
    public static void SetLocalX(this Transform trans, float x)
    {
        trans.localPosition = new Vector3(x, trans.localPosition.y, trans.localPosition.z);
    }

    public static void SetLocalY(this Transform trans, float y)
    {
        trans.localPosition = new Vector3(trans.localPosition.x, y, trans.localPosition.z);
    }

    public static void SetLocalZ(this Transform trans, float z)
    {
        trans.localPosition = new Vector3(trans.localPosition.x, trans.localPosition.y, z);
    }

    public static void SetLocalXY(this Transform trans, float x, float y)
    {
        trans.localPosition = new Vector3(x, y, trans.localPosition.z);
    }

    public static void SetLocalXZ(this Transform trans, float x, float z)
    {
        trans.localPosition = new Vector3(x, trans.localPosition.y, z);
    }

    public static void SetLocalYZ(this Transform trans, float y, float z)
    {
        trans.localPosition = new Vector3(trans.localPosition.x, y, z);
    }

    /// <summary>
    /// Offsets are added in world space; AddX(2) on an object at (1, 0, 5) moves it to (3, 0, 5).
    /// </summary>
    public static void AddX(this Transform trans, float x)
    {
        trans.position = new Vector3(trans.position.x + x, trans.position.y, trans.position.z);
    }

    public static void AddY(this Transform trans, float y)
    {
        trans.position = new Vector3(trans.position.x, trans.position.y + y, trans.position.z);
    }

    public static void AddZ(this Transform trans, float z)
    {
        trans.position = new Vector3(trans.position.x, trans.position.y, trans.position.z + z);
    }

    public static bool IsActiveByScale(this Transform trans)
    {
        // Unity's Vector3 comparison tolerates tiny differences, so a scale extremely close to
        // zero also reads as inactive, while a partly zero scale such as (1, 0, 1) reads as
        // active.
        return trans.localScale != Vector3.zero;
    }

    public static void SetActiveByScale(this Transform trans, bool isShow, float ratio = 1f)
    {
        // Showing sets a uniform scale of ratio on every axis, so any earlier non-uniform scale is
        // lost; ratio 0.5 gives (0.5, 0.5, 0.5), and hiding ignores ratio.
        trans.localScale = isShow ? Vector3.one * ratio : Vector3.zero;
    }
}
