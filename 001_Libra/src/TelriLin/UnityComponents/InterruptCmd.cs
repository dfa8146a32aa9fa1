/*
 * Sets forceInterrupt, so the runner stops the sequence without applying its end state.
 */
using UnityEngine;

namespace TelriLin.UnityComponents
{
	public class InterruptCmd : BaseCmd
	{
		protected override void OnStartCmd()
		{
			finish = true;
			forceInterrupt = true;
		}
	}
}
