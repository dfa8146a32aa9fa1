/*
 * Polls the custom controller with customId once per frame until it stops reporting StillRunning,
 * then finishes, also setting forceInterrupt on an Interrupt result.
 */
using System.Collections;
using UnityEngine;

namespace TelriLin.UnityComponents
{
	public class UntilCustomFinishCmd : BaseCmd
	{
		public int customId;

		protected override void OnStartCmd()
		{
			StartCoroutine(StartToCheck());
		}

		private IEnumerator StartToCheck()
		{
			CustomArgs args = new CustomArgs();
			args.cumtomId = customId;
			CustomResult result = CustomResult.StillRunning;
			while (result == CustomResult.StillRunning) {
				result = customController.OnCheckCustomResult(args);
				yield return 0;
			}
			if (result == CustomResult.Finish) {
				finish = true;
			} else if (result == CustomResult.Interrupt) {
				finish = true;
				forceInterrupt = true;
			}
		}
	}
}
