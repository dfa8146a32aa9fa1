/*
 * Gives each icon in the my-works grid a Button, adding one when missing, whose click passes that
 * icon's view to onTapIcon.
 */
using System.Collections.Generic;
using TelriLin.UnityComponents;
using UnityEngine.Events;
using UnityEngine.UI;

public class MyWorksLayoutSelect : ComIconLayoutGroup.ISelectHandler
{
    /// <summary>
    /// Starts as an empty delegate so a tap before a callback is assigned calls nothing instead of
    /// a null delegate.
    /// </summary>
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

        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(() =>
        {
            onTapIcon(iconView);
        });
    }
}
