/*
 * Filler icon used to pad a layout: a white 100 by 100 image that is destroyed immediately with
 * the view.
 */
using UnityEngine;
using UnityEngine.UI;
using TelriLin.UnityComponents;

public class TestEmptyIconView : BaseIconView
{
	public override void OnView()
	{
		base.OnView();

		Image testImg = GetImage("TestImg");
		testImg.color = Color.white;
		testImg.rectTransform.sizeDelta = new Vector2(100, 100);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();

		Image testImg = GetImage("TestImg");
		Object.DestroyImmediate(testImg.gameObject);
	}
}
