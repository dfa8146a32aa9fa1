using UnityEngine;

namespace CodeStage.AdvancedFPSCounter
{
    public class WaitForSecondsUnscaled : CustomYieldInstruction
    {
        private readonly float waitTime;
        private float runUntil;

        public WaitForSecondsUnscaled(float time)
        {
            waitTime = time;
        }

        public override bool keepWaiting
        {
            // Uses unscaled time, so the wait still ends while timeScale is 0.
            get { return Time.unscaledTime < runUntil; }
        }

        /// <summary>
        /// Call before each yield, because runUntil starts at 0. Reset at unscaledTime 10 with time
        /// 0.5 waits until 10.5.
        /// </summary>
        public void Reset()
        {
            runUntil = Time.unscaledTime + waitTime;
        }
    }
}
