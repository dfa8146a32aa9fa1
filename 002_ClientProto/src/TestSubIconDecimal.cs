/*
 * Sub view that writes an item's id in decimal, e.g. 42 as "42", on a text centred 30 units above
 * the icon's middle in 18-point Arial.
 */
using UnityEngine;
using UnityEngine.UI;
using TelriLin.UnityComponents;

//十进制显示
public class TestSubIconDecimal : BaseIconView
{
	private TestData m_TestData;
	public TestSubIconDecimal(TestData testData)
	{
		m_TestData = testData;
	}

	public override void OnView()
	{
		base.OnView();

		Text testTxt = GetText("TestDecimal");
		testTxt.text = string.Empty + m_TestData.id;
		testTxt.font = Font.CreateDynamicFontFromOSFont("Arial", 18);

		testTxt.rectTransform.anchorMin = new Vector2(0.5f, 0.5f);
		testTxt.rectTransform.anchorMax = new Vector2(0.5f, 0.5f);
		testTxt.rectTransform.anchoredPosition = new Vector2(0, 30);
		testTxt.alignment = TextAnchor.MiddleCenter;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();

		Text testTxt = GetText("TestDecimal");
		// Removes the text object at once rather than at frame end.
		Object.DestroyImmediate(testTxt.gameObject);
	}
}
