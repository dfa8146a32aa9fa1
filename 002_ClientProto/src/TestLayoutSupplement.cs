/*
 * Tells the layout the minimum icon count set at construction and makes a TestEmptyIconView as the
 * filler icon.
 */
using UnityEngine;
using TelriLin.UnityComponents;

/**
 * 策划定义的，最少不足几个格子需要补全的格子
 **/
public class TestLayoutSupplement : ComIconLayoutGroup.ISupplementalIcon
{
	private int m_Min;
	public TestLayoutSupplement(int min)
	{
		m_Min = min;
	}

	//最少个数
	public int GetMinIconCount() { return m_Min; }
	//补全格子所要显示的物件
	public IconView CreateSupplementalIcon()
	{
		return new TestEmptyIconView();
	}
}
