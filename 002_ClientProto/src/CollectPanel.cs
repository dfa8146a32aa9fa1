/*
 * Runs the collection menu: the close button cancels this panel, and the other two open the
 * pokedex and album panels. A badge on the album button shows GameModel.noCheckCount_Pic. It is
 * refreshed on every show and whenever GameModel raises notifyNoCheckReward, which the panel
 * listens to from init until dispose.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollectPanel : AppModule
{
    Transform _mainUI;
    
    Button _closeBtn;
    Button _illustratedBtn;//图鉴
    Button _albumBtn;//相册

    Transform _albumPromptTrans;
    Text _albumPromptNumTxt;

    public CollectPanel()
    {
    }

    protected override void OnInit()
    {
        _mainUI = this.transform;

        _closeBtn = _mainUI.Find("CloseBtn").GetComponent<Button>();
        _illustratedBtn = _mainUI.Find("IllustratedBtn").GetComponent<Button>();
        _albumBtn = _mainUI.Find("AlbumBtn").GetComponent<Button>();

        _albumPromptTrans = _albumBtn.transform.Find("Prompt");
        _albumPromptNumTxt = _albumPromptTrans.Find("NumTxt").GetComponent<Text>();

        AddEventListener();
    }

    protected override void OnShow()
    {
        // The handler ignores its event argument, so null is passed here to refresh the badge
        // directly.
        OnNoCheckReward(null);
    }

    protected override void OnDispose()
    {
        RemoveEventListener();
    }

    void FinalizeNoCheck()
    {
        // The badge shows only for a count above zero; e.g. 3 shows it with text 3, while 0 hides
        // it though the text is still set.
        TransUtils.SetActiveByScale(_albumPromptTrans, SingletonBase<GameModel>.Ins.noCheckCount_Pic > 0, 1f);
        _albumPromptNumTxt.text = SingletonBase<GameModel>.Ins.noCheckCount_Pic.ToString();
    }

    void OnClose()
    {
        PixelRoot.GetInstance().CancelPanel(ModuleType.COLLECT_PANEL);
    }
    void OnIllustrated()
    {
        PixelRoot.GetInstance().ActivePanel(ModuleType.POKEDEX_PANEL);
    }
    void OnAlbum()
    {
        PixelRoot.GetInstance().ActivePanel(ModuleType.ALBUM_PANEL);
    }

    void OnNoCheckReward(BaseEvent evt)
    {
        FinalizeNoCheck();
    }

    void AddEventListener()
    {
        _closeBtn.onClick.AddListener(OnClose);
        _illustratedBtn.onClick.AddListener(OnIllustrated);
        _albumBtn.onClick.AddListener(OnAlbum);
        SingletonBase<GameModel>.Ins.AddEventListener("notifyNoCheckReward", OnNoCheckReward);
    }

    void RemoveEventListener()
    {
        _closeBtn.onClick.RemoveListener(OnClose);
        _illustratedBtn.onClick.RemoveListener(OnIllustrated);
        _albumBtn.onClick.RemoveListener(OnAlbum);
        // The event name must match the one used when adding, or GameModel keeps a reference to
        // this disposed panel.
        SingletonBase<GameModel>.Ins.RemoveEventListener("notifyNoCheckReward", OnNoCheckReward);
    }

}
