/*
 * Sets forceQuit, so the runner skips the remaining commands yet still applies its end state.
 */
using UnityEngine;

namespace TelriLin.UnityComponents
{
	public class ExitCmd : BaseCmd
	{
		protected override void OnStartCmd()
		{
			finish = true;
			forceQuit = true;
		}
	}
}
