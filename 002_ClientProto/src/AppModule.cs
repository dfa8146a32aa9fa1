using UnityEngine;

/// <summary>
/// 界面模块：挂在界面根节点上，由 ModuleManager 创建、显示、隐藏和释放。
/// </summary>
public class AppModule : MonoBehaviour
{
    /// <summary>
    /// The data of the latest Show, set before OnShow runs.
    /// </summary>
    public object data;

    /// <summary>
    /// A hidden module keeps its view, inactive, until it is shown again or disposed.
    /// </summary>
    public bool IsHide
    {
        get { return !gameObject.activeSelf; }
    }

    internal void Init()
    {
        OnInit();
    }

    internal void Show(object showData)
    {
        data = showData;
        gameObject.SetActive(true);
        OnShow();
    }

    internal void Hide()
    {
        gameObject.SetActive(false);
        OnHide();
    }

    internal void Dispose()
    {
        OnDispose();
        GameObject.Destroy(gameObject);
    }

    /// <summary>
    /// 创建后调用一次
    /// </summary>
    protected virtual void OnInit() { }

    /// <summary>
    /// 每次显示时调用
    /// </summary>
    protected virtual void OnShow() { }

    protected virtual void OnHide() { }

    protected virtual void OnDispose() { }
}
