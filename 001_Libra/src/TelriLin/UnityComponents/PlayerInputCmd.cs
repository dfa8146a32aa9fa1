/*
 * Passes lockInput to the character controller's LockPlayerInput and finishes at once.
 */
using UnityEngine;

namespace TelriLin.UnityComponents
{
	public class PlayerInputCmd : BaseCmd
	{
		public bool lockInput;
		
		protected override void OnStartCmd()
		{
			characterController.LockPlayerInput(lockInput);
			finish = true;
		}
	}
}
