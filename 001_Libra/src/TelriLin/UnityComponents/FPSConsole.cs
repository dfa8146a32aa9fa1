/*
 * Measures frame rate over half-second windows, publishes it through a static value and, when
 * enabled, shows it on a UI Text. The component is kept across scene loads, and m_EnableDisplay
 * shows or hides the text on every frame.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TelriLin.UnityComponents
{
    public class FPSConsole : MonoBehaviour
    {
        static int k_Fps;
        public static int Fps
        {
            get
            {
                return k_Fps;
            }
        }
        [SerializeField]
        private Text m_TxtFPS;
        [SerializeField]
        private bool m_EnableDisplay = true;
        protected float updateInterval = 0.5F;
        protected float frames = 0;
        protected string fpsStr;
        protected float accum = .0F;

        protected float timeLeft = 0.5F;

        void Awake()
        {
            DontDestroyOnLoad(this);
        }

        void Update()
        {
            timeLeft -= Time.deltaTime;
            // Each frame adds its instantaneous rate scaled by timeScale; frames with zero
            // deltaTime add nothing to the sum but still count.
            if (Time.deltaTime > 0f) accum += Time.timeScale / Time.deltaTime;
            ++frames;

            // Interval ended - update GUI text and start new interval  
            if (timeLeft <= 0.0)
            {
                // Average rate for the window: 30 frames at deltaTime 1/60 and timeScale 1 give
                // accum 1800, and 1800/30 = 60.
                k_Fps = (int)(accum / frames);
                fpsStr = "FPS:" + k_Fps;
                frames = 0;
                accum = .0F;
                timeLeft = updateInterval;
            }

            if (m_TxtFPS != null)
            {
                if (m_EnableDisplay)
                {
                    if (!m_TxtFPS.enabled)
                    {
                        m_TxtFPS.enabled = true;
                    }
                    m_TxtFPS.text = fpsStr;
                }
                else if (m_TxtFPS.enabled)
                {
                    m_TxtFPS.enabled = false;
                }
            }
        }
    }
}
