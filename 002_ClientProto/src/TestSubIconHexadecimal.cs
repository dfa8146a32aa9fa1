/*
 * Sub view that writes an item's id in green hexadecimal on a text 30 units below the icon's
 * middle in 18-point Arial.
 */
using UnityEngine;
using UnityEngine.UI;
using TelriLin.UnityComponents;

//十六进制显示
public class TestSubIconHexadecimal : BaseIconView
{
	private TestData m_TestData;
	public TestSubIconHexadecimal(TestData testData)
	{
		m_TestData = testData;
	}

	public override void OnView()
	{
		base.OnView();

		Text testTxt = GetText("TestHexadecimal");
		// x16 pads to sixteen lowercase digits, so id 255 becomes 00000000000000ff.
		testTxt.text = m_TestData.id.ToString("x16");
		testTxt.font = Font.CreateDynamicFontFromOSFont("Arial", 18);

		testTxt.color = Color.green;

		testTxt.rectTransform.anchorMin = new Vector2(0.5f, 0.5f);
		testTxt.rectTransform.anchorMax = new Vector2(0.5f, 0.5f);
		testTxt.rectTransform.anchoredPosition = new Vector2(0, -30);
		testTxt.alignment = TextAnchor.MiddleCenter;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();

		Text testTxt = GetText("TestHexadecimal");
		// Removed at once rather than at frame end.
		Object.DestroyImmediate(testTxt.gameObject);
	}
}
