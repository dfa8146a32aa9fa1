using UnityEngine;

namespace CodeStage.AdvancedFPSCounter.Utils
{
    /// <summary>
    /// OnPreCull and OnPostRender reach this only on a Camera's GameObject.
    /// </summary>
    [DisallowMultipleComponent]
    public class AFPSRenderRecorder : MonoBehaviour
    {
        private bool recording;
        private float renderTime;

        private void OnPreCull()
        {
            // The recording flag pairs each precull with exactly one postrender.
            if (recording || AFPSCounter.Instance == null) return;

            recording = true;
            renderTime = Time.realtimeSinceStartup;
        }

        private void OnPostRender()
        {
            if (!recording || AFPSCounter.Instance == null) return;

            recording = false;
            renderTime = (Time.realtimeSinceStartup - renderTime);
            // Seconds to milliseconds: 0.004 s elapsed gives 4 ms.
            AFPSCounter.Instance.fpsCounter.AddRenderTime(renderTime * 1000.0f);
        }
    }
}
