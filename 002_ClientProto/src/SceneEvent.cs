
/// <summary>
/// 场景相关
/// </summary>
public class SceneEvent : BaseEvent
{
    /// <summary>
    /// type is one of the string constants below; obj is an optional payload.
    /// </summary>
    public SceneEvent(string type, object obj = null) : base(type, obj)
    {
    }

    /// <summary>
    /// 预加载完成
    /// </summary>
    public static readonly string PRELOAD_COMPLETE = "preloadComplete";

    /// <summary>
    /// 预加载完成，真正加载前需要做的事情
    /// </summary>
    public static readonly string PRE_INIT_COMPLETE = "preInitComplete";

    public static readonly string INIT_COMPLETE = "initComplete";
}
