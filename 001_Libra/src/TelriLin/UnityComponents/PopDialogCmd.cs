/*
 * Shows each string of textList in order as a dialog of dialogType, waiting one frame at a time
 * until the dialog controller reports the dialog finished before showing the next.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace TelriLin.UnityComponents
{
	public class PopDialogCmd : BaseCmd
	{
		public int dialogType;
		public List<string> textList;

		protected override void OnStartCmd()
		{
			StartCoroutine(StartToPopDialog());
		}

		private IEnumerator StartToPopDialog()
		{
			int dialogIndex = 0;
			// An empty list sets finish during StartCoroutine itself, with no dialog shown.
			while (dialogIndex < textList.Count) {
				dialogController.PopDialog(dialogType, textList[dialogIndex]);
				while (!dialogController.IsDialogFinish()) {
					yield return 0;
				}
				dialogIndex++;
			}
			finish = true;
		}
	}
}
