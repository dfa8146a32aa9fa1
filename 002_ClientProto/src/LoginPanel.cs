using TelriLin.UnityComponents;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Guest login screen. When the server reports no existing account, it opens the name entry
/// (RegisterPanel), which registers the account, plays the first picture and enters the town.
/// </summary>
public class LoginPanel : AppModule
{
    // Unity
    private Transform _mainUI;
    private Button _loginBtn;
    private Button _rkBtn;
    private Button _closeBtn;
    private Image _sayImg;
    private GameObject _desc;

    // Data
    private bool _isAddEventListener = false;
    /// <summary>
    /// When set, the next successful login runs the first-time gameplay before the town. Nothing
    /// here sets it now: the name entry registers new accounts and takes their next login itself.
    /// </summary>
    private bool _isRegister = false;

    protected override void OnInit()
    {
        _mainUI = this.transform;
        _loginBtn = _mainUI.Find("LoginBtn").GetComponent<Button>();
        _rkBtn = _mainUI.Find("RK").GetComponent<Button>();
        _closeBtn = _mainUI.Find("Desc/DescBg/Close").GetComponent<Button>();
        _sayImg = _mainUI.Find("RK/Saying/SayingImg").GetComponent<Image>();        
        _desc = _mainUI.Find("Desc").gameObject;

        InitData();
        FinalizeUI();
    }

    protected override void OnShow()
    {
        AddEventListener();
    }

    protected override void OnHide()
    {
        RemoveEventListener();
    }

    private void InitData() {
        _isAddEventListener = false;
        _isRegister = false;
    }

    private void FinalizeUI() {
        // The tip bubble shows only on the very first launch; the key is written right away, so
        // later launches hide it.
        if (PlayerPrefs.HasKey("RKSaying")) {
            TransUtils.SetActiveByScale(_sayImg.transform, false, 1.0f);
        }else {
            PlayerPrefs.SetString("RKSaying", "1");
            TransUtils.SetActiveByScale(_sayImg.transform, true, 1.0f);
        }        
    }

    private void OnLogin() {        
        LoginModel.Ins.RequestConnectLoginServer(LoginType.Guest);      
    }

    private void OnRK() {
        TransUtils.SetActiveByScale(_sayImg.transform, false, 1.0f);
        TransUtils.SetActiveByScale(_desc.transform, true, 1.0f);
    }

    private void OnClose() {
        TransUtils.SetActiveByScale(_desc.transform, false, 1.0f);
    }

    private void OnLoginSuccessTownServer(BaseEvent evt) {
        BattleClientProto.SCLogin_0x3000 scLoginData = (BattleClientProto.SCLogin_0x3000)evt.EventObj;
        // flag 0 means the login went through. Any other value is treated as "no account yet" and
        // opens the name entry, which hides this screen (and its listener) while it registers.
        if (scLoginData.flag == 0) {
            PixelRoot.GetInstance().CancelAllUI();

            if (this._isRegister) {
                // A new player is sent through gameplay 1 first; the town loads from its
                // completion callback.
                PixelRoot.GetInstance().ActiveGamePlay(1, () => {
                    PixelRoot.GetInstance().GotoScene(SceneType.Town);
                });
            } else {
                PixelRoot.GetInstance().GotoScene(SceneType.Town);
            }
        } else {
            PixelRoot.GetInstance().ActivePanel(ModuleType.REGISTER_PANEL);
        }        
    }

    /// <summary>
    /// 增加事件監聽
    /// </summary>
    private void AddEventListener()
    {
        // OnShow may run repeatedly; the flag prevents duplicate handlers, which would send
        // several login or register requests.
        if (this._isAddEventListener) {
            return;
        }
        _isAddEventListener = true;        
        _loginBtn.onClick.AddListener(OnLogin);
        _rkBtn.onClick.AddListener(OnRK);
        _closeBtn.onClick.AddListener(OnClose);

        LoginModel.Ins.AddEventListener("loginSuccess_TownServer", OnLoginSuccessTownServer);
    }

    /// <summary>
    /// 移除事件監聽
    /// </summary>
    private void RemoveEventListener()
    {
        this._isAddEventListener = false;
        _loginBtn.onClick.RemoveListener(OnLogin);
        _rkBtn.onClick.RemoveListener(OnRK);
        _closeBtn.onClick.RemoveListener(OnClose);

        LoginModel.Ins.RemoveEventListener("loginSuccess_TownServer", OnLoginSuccessTownServer);
    }
}
