/*
 * Parents, instantiates and rescales objects under a Transform. Each placement calls SetParent
 * with worldPositionStays false, so it works in local coordinates and resets the local values
 * instead of keeping the world position.
 */
using System;
using UnityEngine;

/// <summary>
/// 游戏物体工具类
/// </summary>
public static class GameObjectUtil
{
    // 隐藏
    public static Vector2 HIDE_POS = new Vector2(-2000, -2000);
    
    #region 复制、添加物体
    
    // 添加子容器
    public static void AddChild(Transform parent, Transform child)
    {
        if (child != null && parent != null)
        {
            // Passing false keeps the child's local values; the next lines then put it at the
            // parent's origin at unit scale and on the parent's layer.
            child.SetParent(parent.transform, false);
            child.localPosition = Vector3.zero;
            child.localScale = Vector3.one;
            child.gameObject.layer = parent.gameObject.layer;
        }
    }

    // 添加子物体
    public static GameObject AddChild(this GameObject parent, GameObject prefab)
    {
        // The copy is made even when parent is null; in that case it is returned unparented and
        // unadjusted.
        var go = GameObject.Instantiate(prefab);
        if (go != null && parent != null)
        {
            var t = go.transform;
            t.SetParent(parent.transform, false);
            t.localPosition = Vector3.zero;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    // 克隆物体
    public static GameObject CloneGameObject(GameObject model, Transform parent)
    {
        GameObject go = GameObject.Instantiate(model);
        go.SetActive(true);
        go.transform.SetParent(parent, false);
        go.transform.localEulerAngles = Vector3.zero;
        go.transform.localScale = Vector3.one;
        return go;
    }

    #endregion

    // 设置缩放
    public static void SetScale(Transform transf,Single x = 1,Single y = 1,Single z = 1)
    {
        Vector3 tempVector = transf.localScale;
        tempVector.Set(x, y, z);
        transf.localScale = tempVector;
    }
}
