/*
 * Gray 100 by 100 icon for one TestData item.
 */
using UnityEngine;
using UnityEngine.UI;
using TelriLin.UnityComponents;

public class TestIconView : BaseIconView
{
	private TestData m_TestData;
	public TestIconView(TestData testData)
	{
		m_TestData = testData;
		// obj carries the item so the layout filter and sort handlers can cast it back to
		// TestData.
		obj = m_TestData;
	}

	public override void OnView()
	{
		base.OnView();

		Image testImg = GetImage("TestImg");
		testImg.color = Color.gray;
		testImg.rectTransform.sizeDelta = new Vector2(100, 100);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();

		Image testImg = GetImage("TestImg");
		Object.DestroyImmediate(testImg.gameObject);
	}
}
