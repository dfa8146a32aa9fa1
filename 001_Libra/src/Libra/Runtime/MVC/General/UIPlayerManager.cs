/*
 * Drives the Animator of each UI panel through two bool parameters, one for open and one for hide.
 * It reads layer 0's current state name to tell whether a panel is open, hidden or closed. Awake
 * hashes the parameter names once, so the open, close and hide calls depend on it having run
 * first. Opening and closing run as coroutines on this manager. Closing polls every frame until
 * the Closed state is reached, then optionally disables the panel and invokes the caller's
 * callback.
 */
namespace Libra.Runtime.MVC.General
{
    using UnityEngine;
    using System.Collections;

    public class UIPlayerManager : MonoBehaviour
    {

        /// <summary>
        /// These names are hashed in Awake, so changing the transition names afterwards has no
        /// effect on the parameters that get set.
        /// </summary>
        public string m_OpenTransitionName = "Open";
        public string m_HideTransitionName = "Hide";
        public string m_OpenStateName = "Open";
        public string m_HideStateName = "Hide";
        public string m_ClosedStateName = "Closed";

        public delegate void CloseUI(Animator anim);

        private int m_OpenParameterId;
        private int m_HideParameterId;
        /// <summary>
        /// True while a close coroutine is waiting for the Closed state.
        /// </summary>
        protected bool isAnimationPlaying;

        public void PlayOpen(Animator open)
        {
            // Nothing is played unless the panel's object is already active; PlayClosed has the
            // same check.
            if (open != null && open.gameObject.activeSelf)
            {
                StartCoroutine(_EnablePanelDelayed(open));
            }
        }

        public void PlayClosed(Animator close, bool autoDisable, CloseUI onCloseUI = null)
        {
            if (close != null && close.gameObject.activeSelf)
            {
                StartCoroutine(_DisablePanelDelayed(close, autoDisable, onCloseUI));
            }
        }

        public void PlayHide(Animator open)
        {
            open.SetBool(m_HideParameterId, true);
        }

        public void PlayResumeFromHide(Animator open)
        {
            open.SetBool(m_HideParameterId, false);
        }

        /// <summary>
        /// Whether the current animation state has a IsHide name.
        /// </summary>
        public bool IsHide(Animator anim)
        {
            return anim.GetCurrentAnimatorStateInfo(0).IsName(m_HideStateName);
        }

        /// <summary>
        /// Whether the current animation state has a IsClosed name.
        /// </summary>
        public bool IsClosed(Animator anim)
        {
            return anim.GetCurrentAnimatorStateInfo(0).IsName(m_ClosedStateName);
        }

        /// <summary>
        /// Whether the current animation state has a IsOpen name.
        /// </summary>
        public bool IsOpen(Animator anim)
        {
            return anim.GetCurrentAnimatorStateInfo(0).IsName(m_OpenStateName);
        }

        protected virtual void Awake()
        {
            // Cache the animation parameters
            m_OpenParameterId = Animator.StringToHash(m_OpenTransitionName);
            m_HideParameterId = Animator.StringToHash(m_HideTransitionName);
        }

        private IEnumerator _EnablePanelDelayed(Animator anim)
        {
            // Moving the panel to the last sibling draws it above the other children of the same
            // parent.
            anim.transform.SetAsLastSibling();

            // If the animator is bound to the visibility of the object,
            // we must wait a frame until the component is enabled.
            yield return 0;
            anim.gameObject.SetActive(true);

            anim.SetBool(m_OpenParameterId, true);
        }

        private IEnumerator _DisablePanelDelayed(Animator anim
            , bool autoDisable
            , CloseUI onCloseUI)
        {
            bool hasOpenParam = false;
            // A controller without the open parameter cannot animate the close, so the panel is
            // disabled and reported at once.
            foreach (var curParam in anim.parameters)
            {
                if (curParam.nameHash == m_OpenParameterId)
                {
                    hasOpenParam = true;
                    break;
                }
            }

            // There is no open parameter in the animator, so disable the game object immediately
            if (!hasOpenParam)
            {
                if (autoDisable)
                {
                    anim.gameObject.SetActive(false);
                }

                if (onCloseUI != null)
                {
                    onCloseUI(anim);
                }

                yield break;
            }

            isAnimationPlaying = true;

            // Reaching closed state can break if the animation is interrupted.
            var closedStateReached = false;
            if (anim.runtimeAnimatorController != null)
            {
                anim.SetBool(m_OpenParameterId, false);

                // Each frame, Open is cleared again while the state is still Open or Hide. The
                // loop exits only once layer 0 is in the state named by m_ClosedStateName.
                while (!closedStateReached)
                {
                    if (IsOpen(anim) || IsHide(anim))
                    {
                        anim.SetBool(m_OpenParameterId, false);
                    }

                    closedStateReached = IsClosed(anim);
                    yield return 0;
                }
            }
            else
            {
                closedStateReached = true;
            }

            // With autoDisable false the object stays active and the callback decides what happens
            // to it, as the root script's close does.
            if (closedStateReached)
            {
                if (autoDisable)
                {
                    anim.gameObject.SetActive(false);
                }

                if (onCloseUI != null)
                {
                    onCloseUI(anim);
                }
            }

            isAnimationPlaying = false;
        }
    }
}
