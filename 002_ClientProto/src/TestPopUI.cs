/*
 * Pop panel script; assigning onTapEsc adds an Esc button click listener.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class TestPopUI : MonoBehaviour
{
	[SerializeField]Button m_BtnEsc;
	public UnityAction onTapEsc { set { m_BtnEsc.onClick.AddListener(value); } }
}
