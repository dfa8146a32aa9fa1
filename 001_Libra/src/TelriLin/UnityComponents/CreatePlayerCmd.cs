/*
 * Creates the player at transSpawn's position through the character controller and finishes at
 * once.
 */
using UnityEngine;

namespace TelriLin.UnityComponents
{
	public class CreatePlayerCmd : BaseCmd
	{
		public Transform transSpawn;

		protected override void OnStartCmd()
		{
			characterController.CreatePlayer(transSpawn.position);
			finish = true;
		}
	}
}
