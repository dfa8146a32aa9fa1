namespace Libra
{
    /// <summary>
    /// A one-frame signal: the input side turns it on, and the system that reads it takes it, as
    /// reading on turns it off again. A system that wants it again next frame raises it anew.
    /// </summary>
    public struct Trigger
    {
        private bool m_On;

        public bool on
        {
            get
            {
                bool value = m_On;
                m_On = false;
                return value;
            }
            set { m_On = value; }
        }
    }
}
