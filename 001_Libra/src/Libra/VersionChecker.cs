/*
 * An abstract base for a version check that a coroutine can yield on: keepWaiting stays true until
 * a subclass sets isVersionCheckOk.
 */
using UnityEngine;

namespace Libra
{
    public abstract class VersionChecker : CustomYieldInstruction
    {
        public bool isVersionCheckOk { get; protected set; }

        public bool hasUpdate { get; protected set; }

        public string error { get; protected set; }

        public override bool keepWaiting
        {
            get { return isVersionCheckOk == false; }
        }

        protected abstract void OnStartToCheckVersion();
    }
}
