/*
 * Carries a running cycle offset across visits to a state. On exit the state's fractional time is
 * added to the offset, and on entry the total is written to the float Animator parameter named by
 * cycleOffsetName.
 */
using UnityEngine;

namespace TelriLin.UnityComponents
{
    public class CycleAnimatorState : StateMachineBehaviour
    {
        public string cycleOffsetName = string.Empty;
        float m_Offset;

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            base.OnStateEnter(animator, stateInfo, layerIndex);
            animator.SetFloat(cycleOffsetName, m_Offset);
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            base.OnStateExit(animator, stateInfo, layerIndex);
            // Kept in [0,1): exits at 0.7 and then 0.6 give 0.7, then 1.3 wrapped to 0.3.
            m_Offset += stateInfo.normalizedTime;
            m_Offset -= (int)m_Offset;
        }
    }
}
