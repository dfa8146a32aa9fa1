/*
 * Sets objTarget active or inactive from the active field, then finishes at once.
 */
using UnityEngine;

namespace TelriLin.UnityComponents
{
	public class GameObjectActiveCmd : BaseCmd
	{
		public GameObject objTarget;
		public bool active;

		protected override void OnStartCmd()
		{
			objTarget.SetActive(active);
			finish = true;
		}
	}
}
