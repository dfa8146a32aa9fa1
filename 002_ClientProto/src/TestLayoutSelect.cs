using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using TelriLin.UnityComponents;
using UnityEngine.Events;

/**
 * 格子选择处理机
 * 
 * 点击格子触发onTapIcon事件
 */
public class TestLayoutSelect : ComIconLayoutGroup.ISelectHandler
{
	/// <summary>
	/// Defaults to an empty delegate, so taps work before a handler is assigned.
	/// </summary>
	public UnityAction<IconView> onTapIcon = (a) => {};

	/// <summary>
	/// Called with the current icons. Each call replaces the click listener of each icon.
	/// </summary>
	public void UpdateIconView(Dictionary<IconView, ComIcon> dic)
	{
		foreach (var kv in dic)
		{
			_SetupBtn(kv.Key, kv.Value);
		}
	}

	public void Init() { }

	private void _SetupBtn(IconView iconView, ComIcon comIcon)
	{
		// Reuses a Button already on the icon, or adds one when there is none.
		var btn = comIcon.gameObject.GetComponent<Button>();
		if (btn == null)
		{
			btn = comIcon.gameObject.AddComponent<Button>();
		}
		btn.onClick.RemoveAllListeners();
		btn.onClick.AddListener(() => {
			onTapIcon(iconView);
		});
	}
}
