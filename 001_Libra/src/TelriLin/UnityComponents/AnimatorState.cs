/*
 * Forwards a state's enter, update and exit events from the Animator to assignable callbacks, each
 * keyed by the state's short name hash.
 */
using UnityEngine;
using System;

namespace TelriLin.UnityComponents
{
    public class AnimatorState : StateMachineBehaviour
    {
        /// <summary>
        /// The callbacks start as empty delegates so the handlers can invoke them with no
        /// subscriber; setting one to null would make its handler throw.
        /// </summary>
        public Action<int> onEnterState = delegate { };
        public Action<int, float> onUpdateState = delegate { };
        public Action<int> onExitState = delegate { };
        float m_TmpPercent;

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            base.OnStateEnter(animator, stateInfo, layerIndex);
            onEnterState(stateInfo.shortNameHash);
        }

        public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            base.OnStateUpdate(animator, stateInfo, layerIndex);
            // Only the fractional part is passed on, so a looping state at normalizedTime 2.3
            // reports 0.3.
            m_TmpPercent = stateInfo.normalizedTime;
            m_TmpPercent -= (int)m_TmpPercent;

            onUpdateState(stateInfo.shortNameHash, m_TmpPercent);
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            base.OnStateExit(animator, stateInfo, layerIndex);
            onExitState(stateInfo.shortNameHash);
        }
    }
}
