/*
 * Up to 64 on/off states packed into one long, with a start time and an argument array slot for
 * each state ID.
 */
using UnityEngine;

namespace Libra.Runtime.ECS
{
    public class State64Component : LIBComponent
    {
        const int STATE_SIZE = 64;
        private long m_StateMask;
        float[] m_StateStartTime = new float[STATE_SIZE];
        int[][] m_StateArg = new int[STATE_SIZE][];
        public State64Component()
        {

        }

        /// <summary>
        /// stateID must be 0 to 63. Setting a state to true records Time.time as its start each
        /// time; clearing it keeps the old time.
        /// </summary>
        public bool this[int stateID]
        {
            get
            {
                return (m_StateMask & (1L << stateID)) != 0;
            }
            set
            {
                if (value)
                {
                    m_StateMask |= (1L << stateID);
                    m_StateStartTime[stateID] = Time.time;
                }
                else
                {
                    m_StateMask &= ~(1L << stateID);
                }
            }
        }

        public void SetArgs(int stateID, params int[] args)
        {
            m_StateArg[stateID] = args;
        }
    }
}
