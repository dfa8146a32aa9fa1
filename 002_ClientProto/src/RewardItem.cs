/*
 * A scroll cell for one reward item. GetUI caches the icon and count text, and FinalizeUI shows
 * both and fills them from the bound RewardItemData.
 */
using UnityEngine;
using UnityEngine.UI;
using Libra.Util;

public class RewardItem : UIScrollItem<RewardItemData>
{
    private Image _itemIcon;
	private Text _numTxt;

    public override void GetUI()
    {
        _itemIcon = _trans.Find("ItemIcon").GetComponent<Image>();
        _numTxt = _trans.Find("Num").GetComponent<Text>();
    }

    public override void FinalizeUI()
    {
        TransUtils.SetActiveByScale(_itemIcon.transform, true);
        PNGs.SetImage(_itemIcon, _data.itemData.def.Icon, false);

        TransUtils.SetActiveByScale(_numTxt.transform, true);
        // The count is shown as a multiplication sign followed by the number, for example ×3.
        _numTxt.text = "×" + _data.itemData.count;
    }
}
