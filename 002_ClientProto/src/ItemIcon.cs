/*
 * Shows one item slot for an ItemData. OnView looks up the None, Icon and Count children, then
 * either shows the None placeholder when there is no data, or shows the item's icon sprite and its
 * count.
 */
using Libra.Util;
using TelriLin.UnityComponents;
using UnityEngine;
using UnityEngine.UI;

public class ItemIcon : BaseIconView
{
    private Transform _noneTrans;
    private Image _icon;
    private Text _countTxt;

    private ItemData _data;

    public ItemIcon(ItemData data) {
        _data = data;
    }

    public override void OnView()
    {
        base.OnView();       

        GetUI();
        
        // With null data only the None child is visible. The icon and count are hidden and left
        // unchanged.
        if (_data == null) {
            SetNone(true);
            return;
        }else {
            SetNone(false);
        }

        if (_icon != null) {
            PNGs.SetImage(_icon, _data.def.Icon, false);
        }

        if (_countTxt != null) {
            // A count of 5 displays as "×5".
            _countTxt.text = "×" + _data.count.ToString();
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    private void SetNone(bool isNone) {
        if (_noneTrans != null) {
            TransUtils.SetActiveByScale(_noneTrans, isNone, 1.0f);
        }

        if (_icon != null) {
            TransUtils.SetActiveByScale(_icon.transform, !isNone, 1.0f);
        }
        
        if (_countTxt != null) {
            TransUtils.SetActiveByScale(_countTxt.transform, !isNone, 1.0f);
        }
    }

    private void GetUI() {
        // Each lookup runs only while its field is still null, so repeated OnView calls reuse the
        // references already found. A child that does not exist stays null and is skipped
        // everywhere.
        if (_noneTrans == null) {
            _noneTrans = comIcon.transform.Find("None");
        }

        if (_icon == null) {
            _icon = GetImage("Icon", true);
        }

        if (_countTxt == null) {
            _countTxt = GetText("Count");
        }
    }
}
