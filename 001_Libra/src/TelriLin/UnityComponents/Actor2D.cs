using UnityEngine;

namespace TelriLin.UnityComponents
{
    /// <summary>
    /// A 2D character view: plays its animations on the Animator of its object or its children.
    /// </summary>
    public class Actor2D : MonoBehaviour
    {
        public void PlayAni(string aniName)
        {
            Animator animator = GetComponentInChildren<Animator>();
            if (animator != null)
            {
                animator.Play(aniName);
            }
        }
    }
}
