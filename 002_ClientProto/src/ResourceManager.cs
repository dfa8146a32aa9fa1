using Libra.Util;
using UnityEngine;

/// <summary>
/// 资源释放：舞台切换时清理上一个舞台的资源。
/// </summary>
public class ResourceManager
{
    /// <summary>
    /// 释放旧舞台载入的对象（对象池）
    /// </summary>
    public static void UnloadLoadingAssets()
    {
        ResourcesLoad.ClearPool();
    }

    /// <summary>
    /// 释放已无引用的资源
    /// </summary>
    public static void UnloadUnpersistentAssets()
    {
        Resources.UnloadUnusedAssets();
    }
}
