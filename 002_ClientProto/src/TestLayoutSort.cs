/*
 * Sort handler that orders icons by their TestData id and labels each icon with that id. Sort
 * pulls the items out, sorts them with an ascending or descending comparer, then maps each item
 * back to the first icon whose obj is that same object. UpdateIconView then picks a decimal or
 * hexadecimal label for every icon, so the four sort types differ only in direction and label
 * format.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using TelriLin.UnityComponents;

/**
 * 格子排序处理器
 * 
 * 根据TestData的id进行排序
 */
public class TestLayoutSort : ComIconLayoutGroup.ISortHandler
{
	public enum SortType
	{
		PositiveDecimal,
		ReverseDecimal,
		PositiveHexadecimal,
        ReverseHexadecimal,
    }

	public SortType sortType = SortType.PositiveDecimal;

	public List<IconView> Sort(List<IconView> list)
	{
		var testDataList = new List<TestData>();
		foreach (var o in list)
		{
			testDataList.Add((TestData)o.obj);
		}

		switch (sortType)
		{
			case SortType.PositiveDecimal:
			case SortType.PositiveHexadecimal:
				testDataList.Sort(new PositiveSort());
				break;
			case SortType.ReverseDecimal:
			case SortType.ReverseHexadecimal:
				// ReverseSort puts id 5 before id 3, since comparing 3 with 5 returns 1.
				testDataList.Sort(new ReverseSort());
				break;
		}

		var resultList = new List<IconView>();
		foreach (var testData in testDataList)
		{
			foreach (var iconView in list)
			{
				// TestData does not override Equals, so this matches by reference; the nested scan
				// makes the mapping quadratic in the icon count.
				if (testData.Equals(iconView.obj))
				{
					resultList.Add(iconView);
					break;
				}
			}
		}
		return resultList;
	}

	public void UpdateIconView(Dictionary<IconView, ComIcon> dic)
	{
		foreach (var kv in dic)
		{
			var comIcon = kv.Value;
			var testData = (TestData)kv.Key.obj;
			switch (sortType)
			{
				case SortType.PositiveDecimal:
				case SortType.ReverseDecimal:
					kv.Value.AddSubView("Label", new TestSubIconDecimal(testData));
					break;
				case SortType.PositiveHexadecimal:
				case SortType.ReverseHexadecimal:
					kv.Value.AddSubView("Label", new TestSubIconHexadecimal(testData));
					break;
			}
		}
	}

	public void Init() { }

	/**
	 * 升序排序
	 **/
	class PositiveSort : IComparer<TestData>
	{
		public virtual int Compare(TestData a, TestData b)
		{
			var ia = a.id;
			var ib = b.id;
			if (ia < ib)
			{
				return -1;
			}
			else if (ia > ib)
			{
				return 1;
			}
			return 0;
		}
	}

	/**
	* 降序排序
	**/
	class ReverseSort : IComparer<TestData>
	{
		public virtual int Compare(TestData a, TestData b)
		{
			var ia = a.id;
			var ib = b.id;
			if (ia < ib)
			{
				return 1;
			}
			else if (ia > ib)
			{
				return -1;
			}
			return 0;
		}
	}
}
