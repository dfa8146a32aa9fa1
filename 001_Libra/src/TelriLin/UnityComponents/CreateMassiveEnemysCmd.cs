/*
 * Spawns count enemies of enemyId near transSpawn through the character controller, with no name,
 * and finishes in the same call.
 */
using UnityEngine;

namespace TelriLin.UnityComponents
{
	public class CreateMassiveEnemysCmd : BaseCmd
	{
		public Transform transSpawn;
		[Range(1, 100)]
		public int count;
		public int enemyId;
		[Range(0, 100)]
		public float xOffset;
		[Range(0, 100)]
		public float yOffset;
		[Range(0, 100)]
		public float zOffset;

		protected override void OnStartCmd()
		{
			for(int i = 0; i < count; i++) {
				Vector3 position = transSpawn.position;
				// Each enemy draws its own offset: every axis adds its offset times a random
				// fraction from 0 to 1, so with xOffset 10 an enemy lands 0 to 10 units along +x,
				// never behind the spawn point.
				position += new Vector3(xOffset * Random.Range(0.0f, 1.0f), yOffset * Random.Range(0.0f, 1.0f), zOffset * Random.Range(0.0f, 1.0f));
				characterController.CreateEnemy(triggerSystem, enemyId, string.Empty, position);
			}
			finish = true;
		}
	}
}
