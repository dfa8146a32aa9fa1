/*
 * Shows a one-line message dialog with one of three background colors. The static Show stores the
 * color type and the text in static fields and then activates the dialog. OnShow reads those
 * fields, enables only the matching background and sets the text. The whole panel acts as the
 * close button: a click cancels the dialog and then calls the static CloseHandler if one is set.
 */
using TelriLin.UnityComponents;
using UnityEngine;
using UnityEngine.UI;
using System;

public class MessagePanel : AppModule
{
    public static Action CloseHandler;

    // Unity
    private Transform _mainUI;
    private Button _closeBtn;
    private Transform _greenBgTrans;
    private Transform _yellowBgTrans;
    private Transform _pinkBgTrans;
    private Text _descTxt;

    // Data
    private static MessageBgType _type;
    /// <summary>
    /// The fields are static so that Show can store them before a panel instance exists or is
    /// shown.
    /// </summary>
    private static string _descStr;

    public static void Show(MessageBgType type, string descStr) {
        _type = type;
        _descStr = descStr;
        PixelRoot.GetInstance().ActiveDialog(ModuleType.MESSAGE_PANEL);
    }

    protected override void OnInit()
    {
        _mainUI = this.transform;
        _closeBtn = _mainUI.GetComponent<Button>();
        _greenBgTrans = _mainUI.Find("Bg_Green");
        _yellowBgTrans = _mainUI.Find("Bg_Yellow");
        _pinkBgTrans = _mainUI.Find("Bg_Pink");
        _descTxt = _mainUI.Find("Desc").GetComponent<Text>();

        AddEventListener();
    }

    protected override void OnShow()
    {
        FinalizeUI();
    }

    protected override void OnDispose()
    {
        RemoveEventListener();
    }

    private void FinalizeUI() {
        // Exactly one background is enabled for Green, Yellow or Pink. Any other type value hides
        // all three.
        TransUtils.SetActiveByScale(_greenBgTrans, _type == MessageBgType.Green, 1.0f);
        TransUtils.SetActiveByScale(_yellowBgTrans, _type == MessageBgType.Yellow, 1.0f);
        TransUtils.SetActiveByScale(_pinkBgTrans, _type == MessageBgType.Pink, 1.0f);

        _descTxt.text = _descStr;
    }

    private void OnClose() {
        PixelRoot.GetInstance().CancelDialog(ModuleType.MESSAGE_PANEL);

        // CloseHandler is static and is not cleared here, so it runs again on later closes until
        // someone reassigns it.
        if (CloseHandler != null) {
            CloseHandler();
        }        
    }
    
    /// <summary>
    /// 增加事件監聽
    /// </summary>
    private void AddEventListener()
    {
        _closeBtn.onClick.AddListener(OnClose);               
    }

    /// <summary>
    /// 移除事件監聽
    /// </summary>
    private void RemoveEventListener()
    {
        _closeBtn.onClick.RemoveListener(OnClose);       
    }
}
