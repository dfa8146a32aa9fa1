/*
 * View script of the alert dialog prefab: it shows a message and reveals each button only when
 * given a label.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class TestDialog : MonoBehaviour
{
	[SerializeField]Text m_TxtMsg;
    [SerializeField]Text m_TxtPositiveBtn;
    [SerializeField]Text m_TxtNegativeBtn;
	[SerializeField]Button m_BtnPositive;
	[SerializeField]Button m_BtnNegative;

    /// <summary>
    /// Each assignment adds a listener rather than replacing earlier ones.
    /// </summary>
    public UnityAction onTapPositive { set { m_BtnPositive.onClick.AddListener(value); } }
    public UnityAction onTapNegative { set { m_BtnNegative.onClick.AddListener(value); } }

    public void SetMsg(string str)
    {
        m_TxtMsg.text = str;
    }

    public void SetPositiveBtn(string str)
    {
        m_TxtPositiveBtn.text = str;
        m_BtnPositive.gameObject.SetActive(true);
    }

    public void SetNegativeBtn(string str)
    {
        m_TxtNegativeBtn.text = str;
        m_BtnNegative.gameObject.SetActive(true);
    }

	void Awake()
	{
		// Both buttons start hidden, so a dialog with no label for a button never shows that
		// button.
		m_BtnPositive.gameObject.SetActive(false);
        m_BtnNegative.gameObject.SetActive(false);
	}
}
