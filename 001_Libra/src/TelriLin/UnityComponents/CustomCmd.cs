/*
 * Hands its inspector id and lists to the custom controller as one CustomArgs, then finishes at
 * once.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TelriLin.UnityComponents
{
	public class CustomCmd : BaseCmd
	{
		public int customId;
		public List<bool> boolList = new List<bool>();
		public List<int> intList = new List<int>();
		public List<float> floatList = new List<float>();
		public List<string> stringList = new List<string>();
		public List<GameObject> objList = new List<GameObject>();

		protected override void OnStartCmd()
		{
			CustomArgs args = new CustomArgs();
			args.cumtomId = customId;
			// The lists are passed by reference, not copied, so anything the controller changes in
			// them changes this component's own lists.
			args.boolList = boolList;
			args.intList = intList;
			args.floatList = floatList;
			args.stringList = stringList;
			args.objList = objList;
			customController.OnProcessCustomArgs(args);
			finish = true;
		}
	}
}
