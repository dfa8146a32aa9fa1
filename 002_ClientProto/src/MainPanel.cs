/*
 * Runs the main town HUD. OnInit finds the gold counter, the menu, setting, collect, shop, bag and
 * box buttons, and the collect and bag prompt badges, then subscribes to button clicks and model
 * events. OnShow pulls the current gold, mole state and unchecked counts. After that, user, mole
 * and game events keep the HUD updated. A collect notification flies a trail effect along a curve
 * from TownPanel's bean UI position to the gold counter. Subscriptions last from OnInit until
 * OnDispose.
 */
using TelriLin.UnityComponents;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MainPanel : AppModule
{
    // Unity
    private RectTransform _mainUI;

    private RectTransform _goldTrans;
    private Text _goldTxt;
    private Button _addGoldBtn;
    private Transform _addGoldEffectTrans;
    private RectTransform _addGoldControlTrans;

    private Button _menuBtn;
    private Button _settingBtn;

    private Button _collectBtn;
    private Transform _collectPromptTrans;
    private Text _collectPromptNumTxt;

    private Button _shopBtn;

    private Button _bagBtn;    
    private Transform _bagPromptTrans;
    private Text _bagPromptNumTxt;
        
    private Button _boxBtn;    

    /// <summary>
    /// One segment count is shared by the debug curve and the fly animation, so both sample the
    /// curve at the same points.
    /// </summary>
    private static readonly int _segmentCount = 25;

    protected override void OnInit()
    {
        _mainUI = this.transform as RectTransform;
        _goldTrans = _mainUI.Find("Gold") as RectTransform;
        _goldTxt = _goldTrans.Find("Num").GetComponent<Text>();
        _addGoldBtn = _goldTrans.Find("AddBtn").GetComponent<Button>();
        _addGoldEffectTrans = _goldTrans.Find("UI_xingxing_tuowei");
        _addGoldControlTrans = _goldTrans.Find("ContorlPoint") as RectTransform;

        _menuBtn = _mainUI.Find("MenuBtn").GetComponent<Button>();
        _settingBtn = _mainUI.Find("SettingBtn").GetComponent<Button>();

        _collectBtn = _mainUI.Find("CollectBtn").GetComponent<Button>();
        _collectPromptTrans = _collectBtn.transform.Find("Prompt");
        _collectPromptNumTxt = _collectPromptTrans.Find("NumTxt").GetComponent<Text>();

        _shopBtn = _mainUI.Find("ShopBtn").GetComponent<Button>();

        _bagBtn = _mainUI.Find("BagBtn").GetComponent<Button>();
        _bagPromptTrans = _bagBtn.transform.Find("Prompt");
        _bagPromptNumTxt = _bagPromptTrans.Find("NumTxt").GetComponent<Text>();                

        _boxBtn = _mainUI.Find("BoxBtn").GetComponent<Button>();        

        // The trail effect starts hidden and is only enabled while IDoAddGoldAni runs.
        _addGoldEffectTrans.gameObject.SetActive(false);
        AddEventListener();
    }

    protected override void OnShow()
    {
        // Pulls current values on every show rather than relying only on change events that fired
        // earlier.
        FinalizeUI();

        OnMoleStateChanged(null);
        OnNoCheckReward(null);
    }

    private void Update()
    {
        
    }

    protected override void OnDispose()
    {
        RemoveEventListener();
    }

    private void DrawCurve()
    {       
        // DrawCurve returns without drawing when no TownPanel instance exists, since the curve
        // starts from its bean UI position.
        if (TownPanel.instance == null) {
            return;
        }       

        Vector3 startPos= TownPanel.instance.beanUIPos;
        Vector3 controlPos = _addGoldControlTrans.position;
        Vector3 destPos = _goldTrans.position;        
        // Copying the destination's z onto the start keeps the whole curve at the gold counter's
        // depth, so only x and y vary.
        startPos.z = destPos.z;

        Vector3 lastPos = startPos;
        // The loop starts at index 1 because lastPos already holds the t = 0 point. With 25
        // segments t steps 0.04, 0.08, ... 1.0, and each Debug.DrawLine joins consecutive samples
        // in red.
        for (int index = 1; index <= _segmentCount; index++) {
            float t = (float)index / (float)_segmentCount;
            Vector3 pos = Bezier.BezierCurve(startPos, controlPos, destPos, t);
            Debug.DrawLine(lastPos, pos, Color.red);
            lastPos = pos;
        }
    }

    private void FinalizeUI()
    {
        FinalizeGold();
    }

    private void FinalizeGold()
    {
        _goldTxt.text = UserModel.Ins.gold.ToString();        
    }
    
    private void FinalizeNoCheck() {
        // A badge is shown only when its count is above 0. Its text is still written, so a count
        // of 0 hides the badge while it holds "0".
        TransUtils.SetActiveByScale(_collectPromptTrans, GameModel.Ins.noCheckCount_Pic > 0,1.0f);
        _collectPromptNumTxt.text = GameModel.Ins.noCheckCount_Pic.ToString();

        TransUtils.SetActiveByScale(_bagPromptTrans, GameModel.Ins.noCheckCount_Item > 0, 1.0f);
        _bagPromptNumTxt.text = GameModel.Ins.noCheckCount_Item.ToString();
    }

    private void DoAddGoldAni() {
        // The coroutine runs on MainEntry.Instance, so its lifetime follows that object rather
        // than this panel.
        MainEntry.Instance.StartCoroutine(IDoAddGoldAni());
    }

    private IEnumerator IDoAddGoldAni()
    {
        _addGoldEffectTrans.gameObject.SetActive(true);
        Vector3 startPos = TownPanel.instance.beanUIPos;
        Vector3 controlPos = _addGoldControlTrans.position;
        Vector3 destPos = _goldTrans.position;
        startPos.z = destPos.z;

        Vector3 pixel = startPos;
        int index = 0;
        // The loop runs index 0 through 25 inclusive: 26 frames with t from 0 to 1. The effect
        // therefore sits exactly on the gold counter at the last step, and is hidden one frame
        // later.
        while (index <= _segmentCount) {
            float t = (float)index / (float)_segmentCount;
            Vector3 pos = Bezier.BezierCurve(startPos, controlPos, destPos, t);
            _addGoldEffectTrans.position = pos;
            index++;
            yield return null;
        }

        _addGoldEffectTrans.gameObject.SetActive(false);
    }

    private void OnAddGold()
    {
        
    }

    private void OnMenu()
    {
        
    }

    private void OnSetting()
    {
        
    }

    private void OnCollect()
    {
        PixelRoot.GetInstance().ActivePanel(ModuleType.COLLECT_PANEL);
    }

    private void OnShop()
    {
        PixelRoot.GetInstance().ActivePanel(ModuleType.SHOP_PANEL);
    }

    private void OnBag()
    {
        PixelRoot.GetInstance().ActivePanel(ModuleType.BAG_PANEL);
    }
   
    private void OnBox()
    {        
        PixelRoot.GetInstance().ActivePanel(ModuleType.SUITCASE_PANEL);
    }

    private void OnGoldChanged(BaseEvent evt)
    {
        FinalizeGold();
    }

    /// <summary>
    /// The box button is visible only in the Idle state. Sleep and Egg hide it, and other states
    /// leave it unchanged.
    /// </summary>
    private void OnMoleStateChanged(BaseEvent evt)
    {
        switch (MoleModel.Ins.state) {
            case MoleState.Idle:
                TransUtils.SetActiveByScale(_boxBtn.transform, true, 1.0f);
                break;
            case MoleState.Sleep:
            case MoleState.Egg:
                TransUtils.SetActiveByScale(_boxBtn.transform, false, 1.0f);
                break;
        }
    }

    /// <summary>
    /// Only plays the flying effect. The gold text itself is updated separately by the
    /// USER_GOLDCHANGED handler.
    /// </summary>
    private void OnColletSuccess(BaseEvent evt) {
        DoAddGoldAni();
    }

    private void OnNoCheckReward(BaseEvent evt) {
        FinalizeNoCheck();
    }

    private void OnScenePanelShow(BaseEvent evt)
    {
        this.gameObject.SetActive(true);        
    }

    private void OnScenePanelHide(BaseEvent evt)
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// 增加事件監聽
    /// </summary>
    private void AddEventListener()
    {
        // These listeners are added once in OnInit and removed only in OnDispose, so they stay
        // attached while the panel is hidden. That is what lets scenePanelShow reactivate the
        // object after scenePanelHide deactivated it.
        _addGoldBtn.onClick.AddListener(OnAddGold);
        _menuBtn.onClick.AddListener(OnMenu);
        _settingBtn.onClick.AddListener(OnSetting);
        _collectBtn.onClick.AddListener(OnCollect);
        _shopBtn.onClick.AddListener(OnShop);
        _bagBtn.onClick.AddListener(OnBag);
        _boxBtn.onClick.AddListener(OnBox);
        
        UserModel.Ins.AddEventListener(UserEvent.USER_GOLDCHANGED, OnGoldChanged);        
        MoleModel.Ins.AddEventListener(MoleEvent.MOLE_STATE_CHANGED, OnMoleStateChanged);
        GameModel.Ins.AddEventListener("notifyColletMoleDou", OnColletSuccess);
        GameModel.Ins.AddEventListener("notifyNoCheckReward", OnNoCheckReward);        
        GameModel.Ins.AddEventListener("scenePanelShow", OnScenePanelShow);
        GameModel.Ins.AddEventListener("scenePanelHide", OnScenePanelHide);        
    }

    /// <summary>
    /// 移除事件監聽
    /// </summary>
    private void RemoveEventListener()
    {
        _addGoldBtn.onClick.RemoveListener(OnAddGold);
        _menuBtn.onClick.RemoveListener(OnMenu);
        _settingBtn.onClick.RemoveListener(OnSetting);
        _collectBtn.onClick.RemoveListener(OnCollect);
        _shopBtn.onClick.RemoveListener(OnShop);
        _bagBtn.onClick.RemoveListener(OnBag);
        _boxBtn.onClick.RemoveListener(OnBox);

        UserModel.Ins.RemoveEventListener(UserEvent.USER_GOLDCHANGED, OnGoldChanged);
        MoleModel.Ins.RemoveEventListener(MoleEvent.MOLE_STATE_CHANGED, OnMoleStateChanged);
        GameModel.Ins.RemoveEventListener("notifyColletMoleDou", OnColletSuccess);
        GameModel.Ins.RemoveEventListener("notifyNoCheckReward", OnNoCheckReward);
        GameModel.Ins.RemoveEventListener("scenePanelShow", OnScenePanelShow);
        GameModel.Ins.RemoveEventListener("scenePanelHide", OnScenePanelHide);        
    }
}
