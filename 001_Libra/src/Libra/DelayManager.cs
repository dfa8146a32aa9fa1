/*
 * Empty component that exists only to host the coroutines started by Delay.
 */
using UnityEngine;

namespace Libra
{
    internal class DelayManager : MonoBehaviour
    {
        public DelayManager()
        {
        }
    }
}
