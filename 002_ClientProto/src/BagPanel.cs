using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The bag, opened from the main panel or from a suitcase slot: picking an item goes back to
/// where it was opened from. No items are listed here.
/// </summary>
public class BagPanel : AppModule
{
    private Button[] _itemBtns;

    protected override void OnInit()
    {
        Transform bg = transform.Find("BaseBg/BagBg");
        _itemBtns = new Button[]
        {
            bg.Find("FoodPnl/Scroll View/Mask/ItemGrid/T_1").GetComponent<Button>(),
            bg.Find("BlessingPnl/Scroll View/Mask/ItemGrid/T_1").GetComponent<Button>(),
        };
        foreach (Button btn in _itemBtns)
        {
            btn.onClick.AddListener(OnPick);
        }
    }

    protected override void OnDispose()
    {
        foreach (Button btn in _itemBtns)
        {
            btn.onClick.RemoveListener(OnPick);
        }
    }

    /// <summary>
    /// Opened from the main panel the bag is a stacked panel; from the suitcase it is only shown.
    /// </summary>
    private void OnPick()
    {
        PixelRoot.GetInstance().CancelPanel(ModuleType.BAG_PANEL);
        ModuleManager.Hide(ModuleType.BAG_PANEL);
    }
}
