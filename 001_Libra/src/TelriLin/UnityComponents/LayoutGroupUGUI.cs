/*
 * Creates and removes copies of a hidden template object under a layout group, cloning and
 * collecting them through ResourcesLoad. Awake hides the template, and CreateObject parents each
 * clone, fixes its scale and names it. The clear methods collect children either from the end or
 * all except the listed objects.
 */
using Libra.Util;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TelriLin.UnityComponents
{
	[ExecuteInEditMode]
	public class LayoutGroupUGUI : MonoBehaviour
	{
		[SerializeField]private GameObject templeteItem;
		[SerializeField]private LayoutGroup itemParent;

		protected virtual void Awake()
		{
			// Because of ExecuteInEditMode, this also runs in the editor.
			templeteItem.SetActive(false);
		}

		public GameObject CreateObject()
		{
			GameObject go = ResourcesLoad.CloneObject(templeteItem);
			go.transform.SetParent(itemParent.transform);
			// A template with zero scale would give invisible clones, so scale one is used in that
			// case.
			go.transform.localScale = templeteItem.transform.localScale == Vector3.zero ? Vector3.one : templeteItem.transform.localScale;
			go.SetActive(true);
            // Named from the child count after parenting, so the first clone under an empty parent
            // is T_1.
            go.name = "T_" + itemParent.transform.childCount;
			return go;
		}

		public void ClearAllObjects(params GameObject[] without)
		{
			int count = itemParent.transform.childCount;
			for(int i = 0; i < count; i++) {
				bool canClear = true;
				// Children matching any listed object are kept, and with no arguments every child
				// is collected.
				foreach(var w in without) {
					if(w.Equals(itemParent.transform.GetChild(i).gameObject)) {
						canClear = false;
						break;
					}
				}
				if(canClear) {
					ResourcesLoad.CollectObj(itemParent.transform.GetChild(i).gameObject);
				}
			}
		}

		/// <summary>
		/// 滑动到最上面
		/// </summary>
		public void Reposition()
		{
			(itemParent.transform as RectTransform).anchoredPosition = Vector2.zero;
		}

		//	================================================================================	//

		protected void ClearObjects(int count)
		{
			int childCount = itemParent.transform.childCount;
			// Takes children from the end, capped at the current child count.
			count = Mathf.Min(childCount, count);
			for(int i = 0; i < count; i++) {
				ResourcesLoad.CollectObj(itemParent.transform.GetChild(itemParent.transform.childCount - 1- i).gameObject);
			}
		}

		protected int GetCountOfCreatedObjects()
		{
			return itemParent.transform.childCount;
		}

		protected List<GameObject> GetAllObjects()
		{
			List<GameObject> list = new List<GameObject>();
			for(int i = 0, count = itemParent.transform.childCount; i < count; i++) {
				list.Add(itemParent.transform.GetChild(i).gameObject);
			}
			return list;
		}

		/// <summary>
		/// Sets the group's size and places its x at half the width while keeping y; width / 2 is
		/// integer division, so a width of 101 gives 50.
		/// </summary>
		public void SetLayoutGroupSize(int width, int height)
		{
			(itemParent.transform as RectTransform).sizeDelta = new Vector2(width,height);
			(itemParent.transform as RectTransform).anchoredPosition = new Vector2(width / 2, (itemParent.transform as RectTransform).anchoredPosition.y);
		}
	}
}
