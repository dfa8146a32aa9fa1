/*
 * HUD prefab script exposing five buttons as write-only hooks for LogicTestHUD2; each assignment
 * adds another click listener rather than replacing one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class TestHUD2 : MonoBehaviour
{
    [SerializeField]Button m_BtnSwitchToTest1;
    [SerializeField]Button m_BtnShowTestUI;
	[SerializeField]Button m_BtnShowTestPopUI;
	[SerializeField]Button m_BtnShowTestConfirmDialog;
	[SerializeField]Button m_BtnShowTestQueryDialog;

    public UnityAction onTapSwitchToTest1 { set { m_BtnSwitchToTest1.onClick.AddListener(value); } }
    public UnityAction onTapShowTestUI { set { m_BtnShowTestUI.onClick.AddListener(value); } }
	public UnityAction onTapShowTestPopUI { set { m_BtnShowTestPopUI.onClick.AddListener(value); } }
	public UnityAction onTapShowTestConfirmDialog { set { m_BtnShowTestConfirmDialog.onClick.AddListener(value); } }
	/// <summary>
	/// LogicTestHUD2 assigns this hook under exactly this name, so renaming it means updating that
	/// caller too.
	/// </summary>
	public UnityAction onTapShowTestQuertDialog { set { m_BtnShowTestQueryDialog.onClick.AddListener(value); } }
}
