/*
 * Shows the finished pixel picture enlarged, plays a completion effect when opened from the
 * gameplay panel, and offers save and share buttons. OnInit looks up the child objects and wires
 * the buttons. Saving is handed to whoever assigns onTapSave. Sharing runs a coroutine that hides
 * the buttons and effect for one screenshot and then restores them.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOverPanel : AppModule
{
    public System.Action onTapSave;

    private RawImage m_RawImage;
    private Button m_BtnSave;
    private Button m_BtnShare;
    private GameObject m_btnGroup;
    private GameObject m_Effect;

    public void SetPixelPic(Texture2D tex2D)
    {
        m_RawImage.texture = tex2D;
        // Each texel becomes a 6×6 block on screen, e.g. a 32×40 picture is sized 192×240 units.
        m_RawImage.rectTransform.sizeDelta = new Vector2(tex2D.width * 6, tex2D.height * 6);
    }

    protected override void OnInit()
    {
        base.OnInit();
        m_RawImage = transform.Find("Frame/Pic").GetComponent<RawImage>();  //图片 

        m_btnGroup = transform.Find("Btns").gameObject;   // 按钮

        m_BtnSave = transform.Find("Btns/Btn_Save").GetComponent<Button>();
        m_BtnSave.onClick.AddListener(() => {
            onTapSave();
        });

        m_BtnShare = transform.Find("Btns/Btn_Share").GetComponent<Button>();

        m_Effect = transform.Find("UI_tuwancheng").gameObject;

        m_BtnShare.onClick.AddListener(OnTapShare);
        
    }

    private void Start()
    {
        // The panel hides itself on its first frame, so it stays out of view until it is shown.
        ModuleManager.Hide(ModuleType.GAMEOVER_PANEL);

    }


    protected override void OnShow()
    {
        // data holds the name of the module that opened this panel; the effect replays only when
        // that name is the gameplay panel's.
        if (data == null) return;
        string fromPanel = (string)data;
        if (fromPanel.Equals(ModuleType.GAMEPLAY_PANEL))
        {
            PlayEffect(m_Effect);
        }
        
    }


    private void OnTapShare()
    {
        StartCoroutine(TackScreeShot());
    }


    private System.Collections.IEnumerator TackScreeShot()
    {
        m_btnGroup.SetActive(false);
        TransUtils.SetActiveByScale(m_Effect.transform, false, 1);
        // Waiting for the end of the frame lets one frame render without the buttons and effect
        // before the screenshot is taken.
        yield return new WaitForEndOfFrame();

        yield return SingletonBase<ShareSDKTool>.Ins.ShareScreeShot();

        m_btnGroup.SetActive(true);
        TransUtils.SetActiveByScale(m_Effect.transform, true, 1);


    }



   private void PlayEffect(GameObject effect)
    {
        // Turning the object off and then on in one call re-runs its enable handling, so an effect
        // that is already active starts over.
        effect.SetActive(false);
        effect.SetActive(true);
    }
}
