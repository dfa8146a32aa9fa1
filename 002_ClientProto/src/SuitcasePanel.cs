using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The pet's suitcase, opened from the main panel's box button: each slot's add button opens the
/// bag to pick from. What the slots hold is not kept here.
/// </summary>
public class SuitcasePanel : AppModule
{
    private Button _closeBtn;
    private Button _foodAddBtn;
    private Button _blessingAddBtn;

    protected override void OnInit()
    {
        Transform bg = transform.Find("BaseBg/Bg");
        _closeBtn = bg.Find("CloseBtn").GetComponent<Button>();
        _foodAddBtn = bg.Find("Food/Add").GetComponent<Button>();
        _blessingAddBtn = bg.Find("Blessing/Add").GetComponent<Button>();

        _closeBtn.onClick.AddListener(OnClose);
        _foodAddBtn.onClick.AddListener(OnAdd);
        _blessingAddBtn.onClick.AddListener(OnAdd);
    }

    protected override void OnDispose()
    {
        _closeBtn.onClick.RemoveListener(OnClose);
        _foodAddBtn.onClick.RemoveListener(OnAdd);
        _blessingAddBtn.onClick.RemoveListener(OnAdd);
    }

    private void OnClose()
    {
        PixelRoot.GetInstance().CancelPanel(ModuleType.SUITCASE_PANEL);
    }

    /// <summary>
    /// The bag shows at once over the suitcase, which stays shown beneath it.
    /// </summary>
    private void OnAdd()
    {
        ModuleManager.Show(ModuleType.BAG_PANEL);
    }
}
