/*
 * A name-entry screen for creating a character. A random name is filled in at init, the player may
 * edit it or reroll it, and OK sends a register request through LoginModel. Listeners are attached
 * on show and detached on hide, with a flag guarding against double attachment. When the
 * town-server login reply arrives with flag 0, all UI is closed and play starts with id 1. The
 * Town scene is entered in that call's callback.
 */
using Libra.Util;
using UnityEngine;
using UnityEngine.UI;
using BattleClientProto;

public class RegisterPanel : AppModule
{
    private Transform _mainUI;

   
    private InputField _nameInput;
    private Button _randomNameBtn;
    private Button _okBtn;
   

    /// <summary>
    /// A fixed character id, sent unchanged with every register request.
    /// </summary>
    private uint _charid = 9001;
    private bool _isAddEventListener;

    protected override void OnInit()
    {
        _mainUI = transform;
        _nameInput = _mainUI.Find("InputFieldName").GetComponent<InputField>();
        _randomNameBtn = _mainUI.Find("RandomNameBtn").GetComponent<Button>();
        _okBtn = _mainUI.Find("YesBtn").GetComponent<Button>();
        OnRandomName();
    }

    protected override void OnShow()
    {
        AddEventListener();
    }

    protected override void OnHide()
    {
        RemoveEventListener();
    }

    private void OnEndEdit(string nameTxt)
    {
        _nameInput.text = GeneralUtils.SupString(nameTxt, 14);
    }

    private void OnRandomName()
    { 
        _nameInput.text = GeneralUtils.RandomPlayerName();
    }

    private void OnOK()
    {
        // Invalid names are dropped silently. So is any tap while an earlier request is still
        // sending, which keeps rapid taps from sending a second request.
        if (!GeneralUtils.CheckInputPlayerName(_nameInput.text))
            return;
        if (LoginModel.Ins.isSending)
            return;
        LoginModel.Ins.RequestRegisterGameServer(_nameInput.text, _charid);
    }

    private void OnLoginSuccessTownServer(BaseEvent evt)
	{
        SCLogin_0x3000 ret = (SCLogin_0x3000)evt.EventObj;
        // Any non-zero flag leaves the panel open and does nothing else.
        if(ret.flag == 0)
        {
            PixelRoot.GetInstance().CancelAllUI();
            PixelRoot.GetInstance().ActiveGamePlay(1, () =>
            {
                PixelRoot.GetInstance().GotoScene(SceneType.Town);
            }, false);
        }
	}

    private void AddEventListener()
    {
        // Stops repeated OnShow calls from adding the same listeners twice. RemoveEventListener
        // clears the flag.
        if (_isAddEventListener)
        {
            return;
        }
        _isAddEventListener = true;
        _nameInput.onEndEdit.AddListener(OnEndEdit);
        _randomNameBtn.onClick.AddListener(OnRandomName);
        _okBtn.onClick.AddListener(OnOK);
        LoginModel.Ins.AddEventListener("loginSuccess_TownServer", OnLoginSuccessTownServer);
    }

    private void RemoveEventListener()
    {
        _isAddEventListener = false;
        _nameInput.onEndEdit.RemoveListener(OnEndEdit);
        _randomNameBtn.onClick.RemoveListener(OnRandomName);
        _okBtn.onClick.RemoveListener(OnOK);
        LoginModel.Ins.RemoveEventListener("loginSuccess_TownServer", OnLoginSuccessTownServer);
    }
}
