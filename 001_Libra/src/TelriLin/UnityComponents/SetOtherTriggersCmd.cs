/*
 * Sets the shared flag that stops or resumes activation of all TriggerSystems, then finishes.
 */
using UnityEngine;

namespace TelriLin.UnityComponents
{
	public class SetOtherTriggersCmd : BaseCmd
	{
		public bool stopActive;

		protected override void OnStartCmd()
		{
			TriggerSystem.StopActiveAllTriggers(stopActive);
			finish = true;
		}
	}
}
