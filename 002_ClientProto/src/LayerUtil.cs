using UnityEngine;

/// <summary>
/// Layer 工具
/// </summary>
public class LayerUtil
{
    /// <summary>
    /// 排序层
    /// </summary>
    public const string SORTING_LAYER_ACTOR = "sortingLayerActor";

    /// <summary>
    /// 默认 Layer
    /// </summary>
    public const int LAYER_DEFAULT = 0;

    /// <summary>
    /// 地面 Layer
    /// </summary>
    public const int LAYER_GROUND = 8;

    /// <summary>
    /// 单位 Layer
    /// </summary>
    public const int LAYER_UNIT = 9;

    /// <summary>
    /// 顶部隐藏 Layer
    /// </summary>
    public const int LAYER_ROOF_HIDE = 11;

    /// <summary>
    /// 触发器 Layer
    /// </summary>
    public const int LAYER_TRIGGER = 12;

    /// <summary>
    /// 雾 Layer
    /// </summary>
    public const int FOW_MASK = 15;

    /// <summary>
    /// 视野 Layer
    /// </summary>
    public const int LAYER_LOS = 16;

    /// <summary>
    /// 武器 Layer
    /// </summary>
    public const int LAYER_WEAPON = 19;
}
