using UnityEngine;

/// <summary>
/// 层级管理：当前舞台的根节点与界面层。
/// </summary>
public class LayerManager
{
    private static Transform _root;
    private static Transform _uiLayer;
    private static Transform _topUILayer;
    private static Canvas _uiCanvas;

    /// <summary>
    /// 舞台根节点
    /// </summary>
    public static void SetRoot(Transform root)
    {
        _root = root;
    }

    /// <summary>
    /// The layer is the canvas object itself; its child "TopLayer" is the top layer, drawn over
    /// every panel (loading spinner and the like).
    /// </summary>
    public static void SetUILayer(Transform uiLayer)
    {
        _uiLayer = uiLayer;
        _uiCanvas = uiLayer.GetComponent<Canvas>();
        _topUILayer = uiLayer.Find("TopLayer");
    }

    public static Transform root
    {
        get { return _root; }
    }

    /// <summary>
    /// 界面层，界面模块都建在这里
    /// </summary>
    public static Transform uiLayer
    {
        get { return _uiLayer; }
    }

    public static Transform topUILayer
    {
        get { return _topUILayer; }
    }

    public static Canvas uiCanvas
    {
        get { return _uiCanvas; }
    }
}
