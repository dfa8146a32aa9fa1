using System;
using System.Collections.Generic;
using UnityEngine;
using Libra.Runtime.MVC;
using Libra.Runtime.MVC.General;
using Libra.Util;

/// <summary>
/// 游戏根模块：主体场景（登录、小镇、家）作为主循环，界面面板和玩法模块由这里激活和取消。
/// </summary>
public class PixelRoot : LIBRoot
{
    private static PixelRoot _instance;

    /// <summary>
    /// One panel module per panel name, kept for the root's life and created again on each
    /// activation.
    /// </summary>
    private Dictionary<string, ModulePanel> _panelDic = new Dictionary<string, ModulePanel>();

    /// <summary>
    /// One dialog module per dialog name; a dialog stays shown over whatever has focus.
    /// </summary>
    private Dictionary<string, ModuleDialog> _dialogDic = new Dictionary<string, ModuleDialog>();

    public static PixelRoot GetInstance()
    {
        return _instance;
    }

    protected override void Awake()
    {
        base.Awake();
        _instance = this;
        // Scene switches fade through the UI root's fade; the tutorials wait for it to end.
        UIRootScript.SetFadeEffect(ResourcesLoad.ConstructObj<FadePanel>("FadeEffect"));
    }

    /// <summary>
    /// Shows the panel through ModuleManager while its module has focus. Activating a panel that
    /// is already active only brings it to the top.
    /// </summary>
    public void ActivePanel(string name, object data = null)
    {
        ActiveNamed(_panelDic, name, data);
    }

    public void CancelPanel(string name)
    {
        CancelNamed(_panelDic, name);
    }

    /// <summary>
    /// Shows the dialog through ModuleManager until it is cancelled; drag on the scene is off
    /// meanwhile.
    /// </summary>
    public void ActiveDialog(string name, object data = null)
    {
        ActiveNamed(_dialogDic, name, data);
    }

    public void CancelDialog(string name)
    {
        CancelNamed(_dialogDic, name);
    }

    /// <summary>
    /// Cancels the panels and dialogs, not the scene module (ClearAllUIs would take it too, as it is stacked).
    /// </summary>
    public void CancelAllUI()
    {
        foreach (ModulePanel panel in _panelDic.Values)
        {
            CancelModule(panel);
        }
        foreach (ModuleDialog dialog in _dialogDic.Values)
        {
            CancelModule(dialog);
        }
    }

    /// <summary>
    /// The module kept under that name, made on first use; args: the name and the data.
    /// </summary>
    private void ActiveNamed<T>(Dictionary<string, T> dic, string name, object data) where T : LIBModule, new()
    {
        T module;
        if (!dic.TryGetValue(name, out module))
        {
            module = new T();
            dic.Add(name, module);
        }
        ActiveModule(module, name, data);
    }

    private void CancelNamed<T>(Dictionary<string, T> dic, string name) where T : LIBModule
    {
        T module;
        if (dic.TryGetValue(name, out module))
        {
            CancelModule(module);
        }
    }

    /// <summary>
    /// args: picture id, the finished picture and the panel the player came from.
    /// </summary>
    public void ActiveGameOver(int id, Texture2D pic, string from, Action onDestroy = null)
    {
        ActiveModule(new ModuleGameOver(), null, onDestroy, id, pic, from);
    }

    /// <summary>
    /// args: picture id and whether it is the tutorial, which plays a picture type with no profile
    /// (a new player's first picture); otherwise the id is a profile's, as the album hands it.
    /// </summary>
    public void ActiveGamePlay(int id, Action onDestroy = null, bool tutorial = true)
    {
        ActiveModule(new ModuleGamePlay(), null, onDestroy, id, tutorial);
    }

    /// <summary>
    /// Continue or restart a started or finished picture.
    /// </summary>
    public void ActiveOperation(PixelProfile profile)
    {
        ActiveModule(new ModuleOperation(), profile);
    }

    /// <summary>
    /// 玩法说明
    /// </summary>
    public void ActiveGuide()
    {
        ActiveModule(new ModuleGuide());
    }

    public void GotoScene(SceneType type)
    {
        switch (type)
        {
            case SceneType.Login:
                SetMainLoop(new ModuleLogin());
                break;
            case SceneType.Town:
                SetMainLoop(new ModuleTown(this));
                break;
            case SceneType.Home:
                SetMainLoop(new ModuleHome(this));
                break;
        }
    }
}
