/*
 * Switches the target toggle to runningGroup and applies it at once, so only that group's object
 * stays active unless the toggle is stopped, then finishes.
 */
using UnityEngine;

namespace TelriLin.UnityComponents
{
	public class TriggerGroupIndexCmd : BaseCmd
	{
		public TriggerSystemGroupToggle triggerSystemGroupToggle;
		public byte runningGroup;

		protected override void OnStartCmd()
		{
			triggerSystemGroupToggle.runningGroup = runningGroup;
			triggerSystemGroupToggle.UpdateRunning();
			finish = true;
		}
	}
}
