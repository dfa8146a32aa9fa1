using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面模块管理：按名字创建界面（UI 下同名的 view 加同名的 AppModule 类），并派发 "show" / "hide"，
/// 事件对象为界面名。
/// </summary>
public static class ModuleManager
{
    private static Dictionary<string, AppModule> _moduleDic = new Dictionary<string, AppModule>();

    private static EventDispatcher _dispatcher = new EventDispatcher();

    /// <summary>
    /// The first Show builds the view under LayerManager.uiLayer (named "&lt;name&gt;(Clone)"), adds the
    /// module class of the same name and runs its OnInit; every Show then sets data, runs OnShow
    /// and dispatches "show".
    /// </summary>
    public static void Show(string name, object data = null)
    {
        AppModule module;
        if (!_moduleDic.TryGetValue(name, out module))
        {
            GameObject go = GameObject.Instantiate(Resources.Load<GameObject>(AssetPathUtil.GetUI(name)), LayerManager.uiLayer);
            module = (AppModule)go.AddComponent(Type.GetType(name, true));
            _moduleDic.Add(name, module);
            module.Init();
        }

        module.Show(data);
        _dispatcher.DispatchEvent(ModuleEvent.SHOW, name);
    }

    /// <summary>
    /// Hiding a module that was never shown does nothing.
    /// </summary>
    public static void Hide(string name)
    {
        AppModule module;
        if (_moduleDic.TryGetValue(name, out module))
        {
            module.Hide();
            _dispatcher.DispatchEvent(ModuleEvent.HIDE, name);
        }
    }

    public static AppModule GetModule(string name)
    {
        AppModule module;
        _moduleDic.TryGetValue(name, out module);
        return module;
    }

    /// <summary>
    /// Runs every module's OnDispose and destroys its view; the next Show of a name builds it anew.
    /// </summary>
    public static void DisposeAll()
    {
        foreach (AppModule module in _moduleDic.Values)
        {
            module.Dispose();
        }
        _moduleDic.Clear();
    }

    public static void AddEventListener(string type, Action<BaseEvent> listener)
    {
        _dispatcher.AddEventListener(type, listener);
    }

    public static void RemoveEventListener(string type, Action<BaseEvent> listener)
    {
        _dispatcher.RemoveEventListener(type, listener);
    }
}
