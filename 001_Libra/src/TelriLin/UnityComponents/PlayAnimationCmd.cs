/*
 * Plays the state named animatorName on animator and finishes without waiting for the animation.
 */
using UnityEngine;

namespace TelriLin.UnityComponents
{
	public class PlayAnimationCmd : BaseCmd
	{
		public Animator animator;
		public string animatorName;

		protected override void OnStartCmd()
		{
			animator.Play(animatorName);
			finish = true;
		}
	}
}
