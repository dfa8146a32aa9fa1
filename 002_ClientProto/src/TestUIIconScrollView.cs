/*
 * Fills a ComIconLayoutGroup with m_IconCount test items whose ids count up from 0. The filter
 * buttons share one filter object and the sort buttons share one sort object, and each button
 * changes that object's type and then rebuilds the layout. Start installs every handler, plus the
 * supplement built from m_MinIconCount, before the first Refresh, so the first build already uses
 * them.
 */
using UnityEngine;
using System.Collections.Generic;
using TelriLin.UnityComponents;
using UnityEngine.UI;

public class TestUIIconScrollView : MonoBehaviour {

	[SerializeField, Range(0, 1000)]
	int m_IconCount = 6;

	[SerializeField]
	int m_MinIconCount = 20;

	[SerializeField]
	ComIconLayoutGroup m_LayoutGroup;

	[Header("Filter")]
	[SerializeField]
	Button m_BtnAll;

	[SerializeField]
	Button m_BtnOdd;

	[SerializeField]
	Button m_BtnEvent;

	[Header("Sort")]
	[SerializeField]
	Button m_BtnDecimalPositive;

	[SerializeField]
	Button m_BtnDecimalReverse;

	[SerializeField]
	Button m_BtnHexadecimalPositive;

	[SerializeField]
	Button m_BtnHexadecimalReverse;

	TestLayoutFilter m_TestLayoutFilter;
	TestLayoutSort m_TestLayoutSort;

	/// <summary>
	/// Wraps each data item in a new TestIconView, keeping list order, and hands the whole list to
	/// the layout group before rebuilding.
	/// </summary>
	public void Refresh(List<TestData> dataList)
	{
		var iconList = new List<IconView>();
		foreach (var data in dataList)
		{
			iconList.Add(new TestIconView(data));
		}
		m_LayoutGroup.SetIconData(iconList);
		m_LayoutGroup.Build(true, false);
	}

	void Start()
	{
		var dataList = new List<TestData>();
		// With m_IconCount at 6, ids 0 to 5 are created; a count of 0 gives an empty list.
		for (int i = 0; i < m_IconCount; i ++)
		{
			var data = new TestData();
			data.id = i;
			dataList.Add(data);
		}

		m_TestLayoutFilter = new TestLayoutFilter();
		m_LayoutGroup.SetFilterHandler(m_TestLayoutFilter);
		// The lambdas read the field, so they change the same filter instance the layout group
		// holds.
		m_BtnAll.onClick.AddListener(() => {
			m_TestLayoutFilter.filterType = TestLayoutFilter.FilterType.All;
			m_LayoutGroup.Build(true, false);
		});

		m_BtnOdd.onClick.AddListener(() => {
			m_TestLayoutFilter.filterType = TestLayoutFilter.FilterType.Odd;
			m_LayoutGroup.Build(true, false);
		});

		m_BtnEvent.onClick.AddListener(() => {
			m_TestLayoutFilter.filterType = TestLayoutFilter.FilterType.Even;
			m_LayoutGroup.Build(true, false);
		});

		m_TestLayoutSort = new TestLayoutSort();
		m_LayoutGroup.SetSortHandler(m_TestLayoutSort);
		m_BtnDecimalPositive.onClick.AddListener(() => {
			m_TestLayoutSort.sortType = TestLayoutSort.SortType.PositiveDecimal;
			m_LayoutGroup.Build(true, false);
		});

		m_BtnDecimalReverse.onClick.AddListener(() => {
			m_TestLayoutSort.sortType = TestLayoutSort.SortType.ReverseDecimal;
			m_LayoutGroup.Build(true, false);
		});

		m_BtnHexadecimalPositive.onClick.AddListener(() => {
			m_TestLayoutSort.sortType = TestLayoutSort.SortType.PositiveHexadecimal;
			m_LayoutGroup.Build(true, false);
		});

		m_BtnHexadecimalReverse.onClick.AddListener(() => {
			m_TestLayoutSort.sortType = TestLayoutSort.SortType.ReverseHexadecimal;
			m_LayoutGroup.Build(true, false);
		});

		var testSelectHandler = new TestLayoutSelect();
		m_LayoutGroup.SetSelectHandler(testSelectHandler);
		// Only TestIconView icons log their data id; other IconView types are ignored.
		testSelectHandler.onTapIcon = (iconView) => {
			if (iconView is TestIconView)
			{
				var data = iconView.obj as TestData;
				Debug.Log("click " + data.id);
			}
		};

		var layoutSupplement = new TestLayoutSupplement(m_MinIconCount);
		m_LayoutGroup.SetSupplementalIcon(layoutSupplement);

		Refresh(dataList);
	}
}
