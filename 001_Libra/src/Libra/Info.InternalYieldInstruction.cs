/*
 * A custom yield instruction whose waiting flag is set only from inside this assembly. A coroutine
 * yielding it stays suspended while the flag is true; the flag starts false.
 */
using UnityEngine;

namespace Libra
{
    internal class InternalYieldInstruction : CustomYieldInstruction
    {
        bool b_Waiting;
        public InternalYieldInstruction()
        {

        }

        internal void InternalSetWaiting(bool waiting)
        {
            b_Waiting = waiting;
        }

        public override bool keepWaiting
        {
            get
            {
                return b_Waiting;
            }
        }
    }
}
