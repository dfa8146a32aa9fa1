/*
 * Asks a question with one answer per QueryAnswer child and, when the dialog controller calls back
 * with the chosen index, points gotoCmd at that answer's command and finishes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace TelriLin.UnityComponents
{
	[ExecuteInEditMode]
	public class PopQueryCmd : BaseCmd
	{
		public int queryType;
		public string text;
		public List<QueryAnswer> answerList = new List<QueryAnswer>();

		public void RefreshAnswer()
		{
			// Rebuilt on Start, in edit mode too, so answer order follows hierarchy order.
			answerList = new List<QueryAnswer>(GetComponentsInChildren<QueryAnswer>());
		}

		protected override void OnStartCmd()
		{
			List<string> answerTexts = new List<string>();
			foreach (QueryAnswer answer in answerList) {
				answerTexts.Add(answer.answerTxt);
			}

			dialogController.PopQuery(queryType, text, answerTexts, (int answerIndex) => {
				// The index refers to answerTexts, which lists answerList in the same order; a
				// null cmd leaves gotoCmd null, so the runner moves on to the next command.
				gotoCmd = answerList[answerIndex].cmd;
				finish = true;
			});
		}

		void Start()
		{
			RefreshAnswer();
		}
	}
}
