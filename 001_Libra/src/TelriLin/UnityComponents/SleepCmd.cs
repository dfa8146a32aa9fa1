using System.Collections;
using UnityEngine;

namespace TelriLin.UnityComponents
{
	/// <summary>暫停</summary>
	public class SleepCmd : BaseCmd
	{
		/// <summary>
		/// Finishes after time seconds of scaled game time, waited in a coroutine on this command's
		/// object.
		/// </summary>
		public float time;

		protected override void OnStartCmd()
		{
			StartCoroutine(StartToSleep());
		}

		private IEnumerator StartToSleep()
		{
			yield return new WaitForSeconds(time);
			finish = true;
		}
	}
}
