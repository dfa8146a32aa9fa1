// Stand-in for the Unity engine: audio. Nothing is heard: sources keep what they are given and record what they played.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic, Linear, Custom }
    public class AudioSource : Behaviour
    {
        /// <summary>Every clip started, by any source, for the host and tests to read.</summary>
        public static readonly List<string> Played = new List<string>();
        static AudioSource() { EngineLoop.OnWorldReset += Played.Clear; }
        [SerializeField] AudioClip m_Clip;
        [SerializeField] bool m_Loop;
        [SerializeField] bool m_PlayOnAwake = true;
        [SerializeField] float m_Volume = 1;
        [SerializeField] bool m_Mute;
        float m_StartTime = -1;
        public AudioClip clip { get { return m_Clip; } set { m_Clip = value; } }
        public bool loop { get { return m_Loop; } set { m_Loop = value; } }
        public bool playOnAwake { get { return m_PlayOnAwake; } set { m_PlayOnAwake = value; } }
        public float volume { get { return m_Volume; } set { m_Volume = Mathf.Clamp01(value); } }
        public bool mute { get { return m_Mute; } set { m_Mute = value; } }
        public float spatialBlend { get; set; }
        public float maxDistance { get; set; } = 500;
        public AudioRolloffMode rolloffMode { get; set; }
        public bool isPlaying
        {
            get
            {
                if (m_StartTime < 0 || m_Paused) return false;
                if (m_Loop || m_Clip == null) return m_Clip != null;
                return Time.unscaledTime - m_StartTime < m_Clip.length;
            }
        }
        bool m_Paused;
        public void Play() { if (m_Clip == null) return; m_StartTime = Time.unscaledTime; m_Paused = false; Played.Add(m_Clip.name); }
        public void Stop() { m_StartTime = -1; }
        /// <summary>
        /// Awake is empty, so playOnAwake starts nothing in this stub, unlike Unity, which plays
        /// the clip by itself when the source becomes active.
        /// </summary>
        void Awake() { }
    }
    public sealed class AudioListener : Behaviour
    {
    }
}
