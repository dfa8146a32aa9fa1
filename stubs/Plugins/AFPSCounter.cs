// Stand-in for CodeStage's Advanced FPS Counter (CodeStage.AdvancedFPSCounter): only what the game's
// copies of its helper files call, AFPSCounter.Instance.fpsCounter.AddRenderTime(ms).
using UnityEngine;

namespace CodeStage.AdvancedFPSCounter
{
    /// <summary>The counter component; the one alive is Instance.</summary>
    [DisallowMultipleComponent]
    public class AFPSCounter : MonoBehaviour
    {
        public static AFPSCounter Instance { get; private set; }

        /// <summary>The frame-rate counter, which also keeps the render times reported to it.</summary>
        public readonly FPSCounterData fpsCounter = new FPSCounterData();

        void Awake()
        {
            if (Instance != null && Instance != this) { Destroy(this); return; }
            Instance = this;
        }

        void OnDestroy()
        {
            if (Instance == this) Instance = null;
        }
    }

    public class FPSCounterData
    {
        /// <summary>The last render time given, in milliseconds.</summary>
        public float LastRenderTime { get; private set; }
        /// <summary>How many render times were given, and their mean, in milliseconds.</summary>
        public int RenderSamples { get; private set; }
        float m_RenderSum;

        public void AddRenderTime(float time)
        {
            LastRenderTime = time;
            m_RenderSum += time;
            RenderSamples++;
        }
    }
}
