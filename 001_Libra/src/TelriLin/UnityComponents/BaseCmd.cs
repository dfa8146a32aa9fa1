/*
 * Base for the sequence commands: a runner fills the controllers, clears the flags, calls
 * StartCmd, then polls finish, and reads forceQuit, forceInterrupt and gotoCmd to choose how the
 * sequence continues.
 */
using UnityEngine;

namespace TelriLin.UnityComponents
{
	public abstract class BaseCmd : MonoBehaviour
	{
		public bool forceInterrupt {
			get;
			set;
		}
		public bool forceQuit {
			get;
			set;
		}
		public BaseCmd gotoCmd {
			get;
			set;
		}
		public bool finish {
			get;
			set;
		}
		public ICharacterController characterController {
			get;
			set;
		}
		public IDialogController dialogController {
			get;
			set;
		}
		public ICustomController customController {
			get;
			set;
		}
		public TriggerSystem triggerSystem {
			get;
			set;
		}
		public void StartCmd()
		{
			OnStartCmd();
		}
		protected abstract void OnStartCmd();
	}
}
