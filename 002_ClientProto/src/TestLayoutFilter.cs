/*
 * Layout filter that tests each icon's TestData id against the chosen parity.
 */
using UnityEngine;
using TelriLin.UnityComponents;

public class TestLayoutFilter : ComIconLayoutGroup.IFilterHandler
{
	public enum FilterType
	{
		All,
		Odd,
		Even,
	}

	public FilterType filterType = FilterType.All;

	public bool IsFilter(IconView iconView)
	{
		var testData = (TestData)iconView.obj;
		switch (filterType)
		{
			case FilterType.Odd:
				// Returns true for id 4; C# remainder makes -3 % 2 equal -1, matching neither
				// case.
				return testData.id % 2 == 0;
			case FilterType.Even:
				return testData.id % 2 == 1;
            case FilterType.All:
			default:
				return false;
		}
	}

	public void Init() { }
}
