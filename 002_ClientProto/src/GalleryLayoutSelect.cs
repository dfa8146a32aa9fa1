/*
 * Wires a Button on each icon of the gallery grid so that a tap calls onTapIcon with that icon's
 * view, adding the Button when the icon has none.
 */
using System.Collections.Generic;
using TelriLin.UnityComponents;
using UnityEngine.Events;
using UnityEngine.UI;

public class GalleryLayoutSelect : ComIconLayoutGroup.ISelectHandler
{
    public UnityAction<IconView> onTapIcon = delegate(IconView view) { };

    public void UpdateIconView(Dictionary<IconView, ComIcon> dic)
    {
        foreach (KeyValuePair<IconView, ComIcon> kvp in dic)
        {
            _SetupBtn(kvp.Key, kvp.Value);
        }
    }

    public void Init()
    {
    }
    
    private void _SetupBtn(IconView iconView, ComIcon comIcon)
    {
        Button btn = comIcon.gameObject.GetComponent<Button>();
        if (btn == null)
        {
            btn = comIcon.gameObject.AddComponent<Button>();
        }

        // Clearing first keeps a reused icon from stacking listeners and firing onTapIcon more
        // than once per tap.
        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(() =>
        {
            onTapIcon(iconView);
        });
    }
}
