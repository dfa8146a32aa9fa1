/*
 * Runs a callback after a time or frame delay using a coroutine hosted on one hidden object. The
 * static constructor creates that host the first time the class is used and keeps it across scene
 * loads; every Delay instance and the static Start and Stop methods run their coroutines on it. An
 * instance holds one callback and one pending coroutine, restarted by StartDelay and cancelled by
 * Stop.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Libra
{
    public sealed class Delay
    {
        private static DelayManager k_CoroutineManager;

        static Delay()
        {
            GameObject gameObject = new GameObject("DelayManager");
            k_CoroutineManager = gameObject.AddComponent<DelayManager>();
            GameObject.DontDestroyOnLoad(gameObject);
        }

        private enum DelayType
        {
            Time,Frame
        }

        private Action m_CallBack;
        /// <summary>
        /// True while this instance's coroutine is waiting; StartDelay checks it so it never
        /// launches a second coroutine.
        /// </summary>
        private bool b_Start = false;
        private float m_DelayTime;
        private float m_StartTime;
        private int m_DelayFrame;
        private int m_StartFrame;
        private DelayType m_DelayType;
        private IEnumerator m_DelayFunc;

        public Delay(Action callback,float delayTime)
        {
            this.m_CallBack = callback;
            this.m_DelayTime = delayTime;
            this.m_DelayType = DelayType.Time;
        }

        public Delay(Action callback, int delayFrame)
        {
            this.m_CallBack = callback;
            this.m_DelayFrame = delayFrame;
            this.m_DelayType = DelayType.Frame;
        }

        public static void Start(Action action,float delayTime)
        {
            Delay delay = new Delay(action, delayTime);
            delay.StartDelay();
        }

        public static void Start(IEnumerator routine)
        {
            k_CoroutineManager.StartCoroutine(routine);
        }

        public static void Stop(IEnumerator routine)
        {
            k_CoroutineManager.StopCoroutine(routine);
        }

        public static void StopAll()
        {
            k_CoroutineManager.StopAllCoroutines();
        }

        /// <summary>
        /// A time wait already running picks up the new length, since its loop reads this field
        /// every frame.
        /// </summary>
        public void UpdateDelay(float delayTime)
        {
            this.m_DelayTime = delayTime;
            m_DelayType = DelayType.Time;
        }

        public void UpdateDelay(int delayFrame)
        {
            this.m_DelayFrame = delayFrame;
            this.m_DelayType = DelayType.Frame;
        }

        public void Stop()
        {
            if (null != m_DelayFunc)
            {
                Delay.Stop(m_DelayFunc);
                this.b_Start = false;
            }
        }

        public void StartDelay()
        {
            // Calling again while a wait runs only resets the start point, extending the wait
            // instead of queuing a second callback.
            if (m_DelayType == DelayType.Time)
            {
                this.m_StartTime = Time.time;
                if (this.b_Start == false)
                {
                    m_DelayFunc = _DelayTimeProcess();
                    Start(m_DelayFunc);
                }
            }
            else if (this.m_DelayType == DelayType.Frame)
            {
                this.m_StartFrame = 0;
                if (this.b_Start == false)
                {
                    m_DelayFunc = _DelayFrameProcess();
                    Start(m_DelayFunc);
                }
            }
        }

        private IEnumerator _DelayTimeProcess()
        {
            this.b_Start = true;

            // Checked each frame: with delayTime 2 started at time 5, the callback runs on the
            // first frame where Time.time reaches 7.
            while (Time.time < m_StartTime + m_DelayTime)
            {
                yield return 0;
            }
            this.m_CallBack();
            this.b_Start = false;
        }

        private IEnumerator _DelayFrameProcess()
        {
            this.b_Start = true;
            // With delayFrame 3 the loop yields three times, so the callback runs three frames
            // after the coroutine starts; 0 calls it without waiting a frame.
            while (m_StartFrame < m_DelayFrame)
            {
                m_StartFrame++;
                yield return 0;
            }
            this.m_CallBack();
            this.b_Start = false;
        }
    }
}
