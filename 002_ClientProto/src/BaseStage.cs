/*
 * Defines the lifecycle every scene stage shares: subclasses fill in Init, Show, Start, Hide, the
 * update hooks and preloading, while the base class tracks the shown, started and preloading
 * flags. PreInit creates a root GameObject named after the scene and hands its transform to
 * LayerManager, so it has to run before anything is parented under that root. Show starts the
 * scene's background sound when _sceneBGM is positive. Dispose stops that sound, runs OnDispose,
 * then destroys the root.
 */
using UnityEngine;

/// <summary>
/// 描    述：Stage基类
/// </summary>
public abstract class BaseStage : EventDispatcher
{
    /// <summary>
    /// 场景名
    /// </summary>
    protected string _sceneName;

    /// <summary>
    /// 是否已显示
    /// </summary>
    protected bool _isShow;

    /// <summary>
    /// 是否已执行Start
    /// </summary>
    protected bool _isStart;

    /// <summary>
    /// 是否预加载中
    /// </summary>
    protected bool _isPreloading;

    /// <summary>
    /// 场景根节点
    /// </summary>
    protected GameObject _root;

    public string SceneName
    {
        get { return _sceneName; }
    }

    public bool IsShow
    {
        get { return _isShow; }
    }

    public virtual void Init()
    {
    }

    public virtual void Show()
    {
        _isShow = true;

        if (_sceneBGM > 0)
        {
            GameSoundManager.Ins.PlaySound(_sceneBGM);
        }
    }

    public virtual void Start()
    {
        _isStart = true;
    }

    public virtual void Hide()
    {
        _isShow = false;
    }

    public virtual void PreloadingUpdate()
    {

    }

    public virtual void FixedUpdate() { }

    /// <summary>
    /// 预加载
    /// </summary>
    public virtual void Preload()
    {
        // The base version has nothing to load, so it clears the flag at once.
        _isPreloading = false;
    }

    /// <summary>
    /// 预加载完成，真正加载前需要做的事情
    /// </summary>
    public virtual void PreInit()
    {
        _root = new GameObject();
        _root.name = _sceneName;

        LayerManager.SetRoot(_root.transform);
    }

    public bool isPreloading
    {
        get { return _isPreloading; }
    }

    /// <summary>
    /// -1 means no background sound; Show and Dispose both skip any value not above zero.
    /// </summary>
    protected int _sceneBGM = -1;

    /// <summary>
    /// 释放所有资源
    /// </summary>
    public void Dispose()
    {
        if (_sceneBGM > 0)
        {
            GameSoundManager.Ins.StopSound(_sceneBGM);
        }

        OnDispose();
        GameObject.Destroy(_root);
    }

    protected virtual void OnDispose()
    {

    }

    /// <summary>
    /// 获取类型
    /// </summary>
    /// <returns></returns>
    public abstract EnumStageType GetSType();
    public abstract void Update();
}
