/*
 * Scrolling notice bar: one text line moves left across a strip and, once fully past the left
 * edge, restarts at the right edge with the next message, cycling through the list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/*
 * 滚动公告（文本）
 */
public class UITestRollingMsg : MonoBehaviour
{
	[SerializeField] Text m_TxtMsg;
	[SerializeField] RectTransform m_Rect;
	public float speed = 30f;

	List<string> m_MsgList;
	int			 m_MsgIndex;

	public void SetMsgs(List<string> msgList)
	{
		transform.SetAsLastSibling();

		m_MsgList = msgList;
		if (m_MsgList != null && m_MsgList.Count > 0)
		{
			// Each new list restarts from its first message.
			m_MsgIndex = 0;
			Repostion();

			m_TxtMsg.gameObject.SetActive(true);
			m_Rect.gameObject.SetActive(true);
		}
		else
		{
			m_TxtMsg.gameObject.SetActive(false);
			m_Rect.gameObject.SetActive(false);
		}
	}

	void Awake()
	{
		m_TxtMsg.gameObject.SetActive(false);
	}

	void Start()
	{
		m_TxtMsg.alignment = TextAnchor.MiddleLeft;
		m_TxtMsg.rectTransform.anchorMin = new Vector2(0, 0.5f);
		m_TxtMsg.rectTransform.anchorMax = new Vector2(0, 0.5f);
		m_TxtMsg.rectTransform.pivot = new Vector2(0, 0.5f);
	}
	
	void Update ()
	{
		if (m_TxtMsg.IsActive())
		{
			// At speed 30, the text moves 30 units left per second regardless of frame rate.
			m_TxtMsg.rectTransform.anchoredPosition -= new Vector2(speed * Time.deltaTime, 0);
			if (-m_TxtMsg.preferredWidth > m_TxtMsg.rectTransform.anchoredPosition.x)
			{
				Repostion();
			}
		}
	}

	void Repostion()
	{
		m_TxtMsg.rectTransform.anchoredPosition = new Vector2(m_Rect.rect.width, m_TxtMsg.rectTransform.anchoredPosition.y);
        m_TxtMsg.text = m_MsgList[m_MsgIndex];

        // With three messages the index runs 0, 1, 2, 0, so the list loops forever.
        m_MsgIndex = (m_MsgIndex + 1) % m_MsgList.Count;
	}
}
