/*
 * Makes every icon in a layout group clickable. For each IconView and ComIcon pair it ensures a
 * Button on the ComIcon's object and routes that button's click to onTapIcon with the matching
 * IconView.
 */
using System.Collections.Generic;
using TelriLin.UnityComponents;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Icon的选择逻辑
/// </summary>
public class SelectIconHandler : ComIconLayoutGroup.ISelectHandler
{
    /// <summary>
    /// Starts as an empty lambda, so invoking it is safe before a caller assigns a real handler.
    /// </summary>
    public UnityAction<IconView> onTapIcon = (IconView) => { };
    public void UpdateIconView(Dictionary<IconView, ComIcon> dic)
    {
        foreach (var kv in dic)
        {
            _SetupBtn(kv.Key, kv.Value);
        }
    }

    /// <summary>
    /// 设置按钮事件
    /// </summary>
    private void _SetupBtn(IconView iconView, ComIcon comIcon)
    {
        var button = comIcon.gameObject.GetComponent<Button>();
        if (button == null) button = comIcon.gameObject.AddComponent<Button>();

        // Clearing the listeners first stops repeated UpdateIconView calls from stacking handlers.
        // It also removes any other listeners on that button.
        button.onClick.RemoveAllListeners();
        button.onClick.AddListener(() =>
        {           
            onTapIcon(iconView);
        });
    }
    
    public void Init()
    {
    }
}
