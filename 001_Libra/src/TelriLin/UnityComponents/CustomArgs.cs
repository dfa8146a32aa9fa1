/*
 * Argument bag for the custom controller: an id plus typed lists, filled fully by CustomCmd and
 * with only the id by UntilCustomFinishCmd.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TelriLin.UnityComponents
{
	/// <summary>客製化處理</summary>
	public class CustomArgs
	{
		public int cumtomId;
		public List<bool> boolList = new List<bool>();
		public List<int> intList = new List<int>();
		public List<float> floatList = new List<float>();
		public List<string> stringList = new List<string>();
		public List<GameObject> objList = new List<GameObject>();
	}
}
