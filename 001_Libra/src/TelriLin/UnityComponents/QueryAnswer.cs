/*
 * One answer of a PopQueryCmd: the text shown and the command to jump to.
 */
using UnityEngine;

namespace TelriLin.UnityComponents
{
	public class QueryAnswer : MonoBehaviour
	{
		public string answerTxt;
		public BaseCmd cmd;
	}
}
