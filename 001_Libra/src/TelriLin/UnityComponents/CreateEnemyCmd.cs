/*
 * Spawns one enemy with enemyId and enemyName at transSpawn's position through the character
 * controller, then finishes in the same call.
 */
using UnityEngine;

namespace TelriLin.UnityComponents
{
	public class CreateEnemyCmd : BaseCmd
	{
		public Transform transSpawn;
		public string enemyName;
		public int enemyId;


		protected override void OnStartCmd()
		{
			characterController.CreateEnemy(triggerSystem, enemyId, enemyName, transSpawn.position);
			finish = true;
		}
	}
}
