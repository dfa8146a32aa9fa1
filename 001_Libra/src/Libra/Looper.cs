/*
 * Repeats a handler on a timer until it returns false or a run count is reached, then calls an
 * optional end callback once. PlayLoop registers the Looper with one LooperManager, which the
 * static constructor creates and keeps across scenes and which calls Update every frame. A Looper
 * built with new is not registered, so its caller must drive it. A times of 0 means no limit, and
 * an interval of 0 means a run on each frame where time has advanced.
 */
using System;
using UnityEngine;

namespace Libra
{

    /// <summary>
    /// 循环器
    /// </summary>
    public sealed class Looper
    {
        public delegate bool LoopHandler();
        /// <summary>
        /// Handler that always returns true, for loops ended only by times or Destroy.
        /// </summary>
        public static readonly LoopHandler Forever;

        static LooperManager k_LooperManager;

        LoopHandler m_Handler;
        float m_Interval;
        int m_MaxTimes;
        float m_StartTime;
        int m_CurrentTimes;
        Action m_Endcallback;
        bool m_Result = true;

        static Looper()
        {
            Forever = delegate { return true; };
            GameObject obj = new GameObject("LooperMananger");
            k_LooperManager = obj.AddComponent<LooperManager>();
            GameObject.DontDestroyOnLoad(obj);
        }

        public Looper(LoopHandler handler, Action endcall = null)
            : this(handler, 0, 0, true, endcall)
        {

        }

        public Looper(LoopHandler handler, int times, Action endcall = null)
            : this(handler, 0, times, true, endcall)
        {

        }

        public Looper(LoopHandler handler, float interval, Action endcall = null)
            : this(handler, interval, 0, true, endcall)
        {

        }

        public Looper(LoopHandler handler, float interval, bool startAtOnce, Action endcall = null)
            : this(handler, interval, 0, startAtOnce, endcall)
        {

        }

        public Looper(LoopHandler handler, float interval, int times, bool startAtOnce, Action endcall = null)
        {
            m_Handler = handler;
            m_Interval = interval;
            m_MaxTimes = times;
            m_Endcallback = endcall;
            // With startAtOnce, m_StartTime stays 0, so the first run comes once Time.time exceeds
            // interval; otherwise the first run waits a full interval from construction.
            if (!startAtOnce)
            {
                m_StartTime = Time.time;
            }
        }

        /// <summary>
        /// 播放循环控制器
        /// </summary>
        public static Looper PlayLoop(LoopHandler handler, Action endcall = null)
        {
            return PlayLoop(handler, 0, true, endcall);
        }

        /// <summary>
        /// 播放循环控制器
        /// </summary>
        public static Looper PlayLoop(LoopHandler handler, int times, Action endcall = null)
        {
            return PlayLoop(handler, 0, times, true, endcall);
        }

        /// <summary>
        /// 播放循环控制器
        /// </summary>
        /// <param name="startAtOnce">是否立即执行，否则等到间隔时间后执行</param>
        public static Looper PlayLoop(LoopHandler handler, float interval, bool startAtOnce, Action endcall = null)
        {
            return PlayLoop(handler, interval, 0, startAtOnce, endcall);
        }

        /// <summary>
        /// 播放循环控制器
        /// </summary>
        /// <param name="startAtOnce">是否立即执行，否则等到间隔时间后执行</param>
        public static Looper PlayLoop(LoopHandler handler, float interval, int times, bool startAtOnce, Action endcall = null)
        {
            Looper looper = new Looper(handler, interval, times, startAtOnce, endcall);
            k_LooperManager.AddLoop(looper);
            return looper;
        }

        /// <summary>
        /// 重置时间
        /// </summary>
        public void ResetTime()
        {
            m_StartTime = Time.time;
        }

        /// <summary>
        /// 判定是否继续循环
        /// </summary>
        public bool Update()
        {
            // Interval 1, times 3, created at time 5 without startAtOnce: the first run comes on
            // the first frame past 6, and each later run comes just over 1 second after the
            // previous one. After the third run the end callback fires and Update returns false.
            if (m_Result && Time.time - m_StartTime > m_Interval)
            {
                _UpdateLogic();
            }
            return m_Result;
        }

        /// <summary>
        /// 判定是否继续循环
        /// </summary>
        public bool ForceUpdate()
        {
            // Runs the handler now regardless of interval; the run counts toward times and
            // restarts the interval.
            if (m_Result)
            {
                _UpdateLogic();
            }
            return m_Result;
        }

        /// <summary>
        /// 立刻销毁循环器
        /// </summary>
        public void Destroy()
        {
            // Stops without calling the end callback; LooperManager drops a registered Looper on
            // its next frame.
            m_Result = false;
        }

        void _UpdateLogic()
        {
            m_StartTime = Time.time;
            m_Result = m_Handler();
            m_CurrentTimes += 1;
            // The end callback runs at most once, because m_Result then stays false and both
            // update methods skip _UpdateLogic.
            if (!m_Result || (m_MaxTimes > 0 && m_CurrentTimes >= m_MaxTimes))
            {
                if (m_Endcallback != null)
                {
                    m_Endcallback();
                }
                m_Result = false;
            }
        }
    }
}
