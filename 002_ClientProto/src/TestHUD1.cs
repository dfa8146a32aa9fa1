/*
 * HUD prefab script exposing its two buttons as write-only hooks; each assignment adds another
 * click listener.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class TestHUD1 : MonoBehaviour
{
	[SerializeField]Button m_BtnSwitchToTest2;
    [SerializeField]Button m_BtnShowTestUI;

    public UnityAction onTapSwitchToTest2 { set { m_BtnSwitchToTest2.onClick.AddListener(value); } }
    public UnityAction onTapShowTestUI { set { m_BtnShowTestUI.onClick.AddListener(value); } }
}
