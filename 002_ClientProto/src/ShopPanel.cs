using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shop, opened from the main panel. Only the way back is wired here; the goods, the confirm box
/// and the prompt are what the shopping tutorial points at.
/// </summary>
public class ShopPanel : AppModule
{
    private Button _backBtn;

    protected override void OnInit()
    {
        _backBtn = transform.Find("ShopBg/Title/BackBtn").GetComponent<Button>();
        _backBtn.onClick.AddListener(OnBack);
    }

    protected override void OnDispose()
    {
        _backBtn.onClick.RemoveListener(OnBack);
    }

    private void OnBack()
    {
        PixelRoot.GetInstance().CancelPanel(ModuleType.SHOP_PANEL);
    }
}
