/*
 * Runs a coroutine that watches layer 0 of the first Animator on this object or its children, and
 * calls back once a named state has played up to a given fraction. Awake looks up the Animator,
 * and Update keeps retrying while it is missing, so a check needs the Animator to be found before
 * it starts.
 */
using UnityEngine;
using System.Collections;
using System;

namespace TelriLin.UnityComponents
{
    public class AnimatorPlayer : MonoBehaviour
    {
        Animator m_Animator;

        protected Animator animator
        {
            get
            {
                return m_Animator;
            }
        }

        public void CheckStateFinish(string stateName, float percent, Action onFinish)
        {
            StartCoroutine(_StartCheck(stateName, percent, onFinish));
        }

        /// <summary>
        /// Same check with fraction 1, which is one full pass of the state.
        /// </summary>
        public void CheckStateFinish(string stateName, Action onFinish)
        {
            StartCoroutine(_StartCheck(stateName, 1, onFinish));
        }

        protected virtual void Awake()
        {
            m_Animator = GetComponentInChildren<Animator>();
        }
        void Update()
        {
            if (m_Animator == null)
            {
                m_Animator = GetComponentInChildren<Animator>();
            }
        }

        /// <summary>
        /// Waits until the state is entered, then keeps the fractional part of normalizedTime while
        /// the state runs below percent. onFinish fires only if that last fraction is within 0.1 of
        /// percent. With percent 0.5, leaving the state at 0.2 skips the callback, while reaching
        /// 0.5 after a last sample of 0.48 calls it.
        /// </summary>
        private IEnumerator _StartCheck(string stateName, float percent, Action onFinish)
        {
            bool isRun = true;
            float p = 0;
            AnimatorStateInfo stateInfo = m_Animator.GetCurrentAnimatorStateInfo(0);
            while (isRun)
            {
                stateInfo = m_Animator.GetCurrentAnimatorStateInfo(0);
                isRun = !stateInfo.IsName(stateName);
                yield return 0;
            }

            while (stateInfo.normalizedTime < percent && stateInfo.IsName(stateName))
            {
                p = stateInfo.normalizedTime;
                p -= (int)p;
                yield return 0;
                stateInfo = m_Animator.GetCurrentAnimatorStateInfo(0);
            }

            if (percent - 0.1f <= p)
            {
                onFinish();
            }
        }
    }
}
