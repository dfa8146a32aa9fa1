/*
 * Wraps System.Diagnostics.Stopwatch: Start resets and restarts it, and Stop halts it and copies
 * the whole elapsed milliseconds into millisecondsCost.
 */
using System.Diagnostics;

namespace Libra
{
    /// <summary>
    /// 计时器：Start()重新开始计时，Stop()记下耗时毫秒数
    /// </summary>
    public class StopWatch
    {
        private Stopwatch m_Watch = new Stopwatch();

        public long millisecondsCost;

        public void Start()
        {
            m_Watch.Reset();
            m_Watch.Start();
        }

        public void Stop()
        {
            m_Watch.Stop();
            millisecondsCost = m_Watch.ElapsedMilliseconds;
        }
    }
}
