/*
 * Pairs an object with a reference count that starts at 1 and is changed only by callers.
 */
using UnityEngine;

namespace Libra
{
    public class ObjectRef<T>
    {
        public T obj { get; private set; }
        public int refCount { get; set; }
        public ObjectRef(T t)
        {
            obj = t;
            refCount = 1;
        }
    }
}
