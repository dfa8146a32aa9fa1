/*
 * Drives fade transitions on the attached Animator. The Play methods fire the triggers named by
 * the public fields, and the finish checks report whether layer 0 is currently in the named idle
 * state. These names must match the controller's trigger and state names. The Animator is fetched
 * in Awake, so these calls need Awake to have run first.
 */
using UnityEngine;

namespace Libra.Runtime.MVC.General
{
    /// <summary>
    /// 只用在Animator状态机上，用以接受Fade的逻辑信号
    /// </summary>
    [RequireComponent(typeof(Animator))]
    public class FadePanel : MonoBehaviour, IFade
    {
        private Animator m_Animator;

        public string fadeInTransitionName = "FadeIn";
        public string fadeOutTransitionName = "FadeOut";
        public string fadeInFinishStateName = "FadeInIdle";
        public string fadeOutFinishStateName = "FadeOutIdle";

        public void PlayFadeIn()
        {
            m_Animator.SetTrigger(fadeInTransitionName);
        }

        public void PlayFadeOut()
        {
            m_Animator.SetTrigger(fadeOutTransitionName);
        }

        public bool IsFadeInFinish()
        {
            return m_Animator.GetCurrentAnimatorStateInfo(0).IsName(fadeInFinishStateName);
        }

        public bool IsFadeOutFinish()
        {
            return m_Animator.GetCurrentAnimatorStateInfo(0).IsName(fadeOutFinishStateName);
        }

        public RectTransform GetRectTransform()
        {
            return transform as RectTransform;
        }

        // ---- 业务逻辑

        private void Awake()
        {
            m_Animator = GetComponent<Animator>();
        }
    }
}
