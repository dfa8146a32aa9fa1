/*
 * Component base types; constructing a LIBComponentSingleton<T> stores the new instance in the
 * static Ins, replacing the previous one.
 */
namespace Libra.Runtime.ECS
{
    public class LIBComponent
    {

    }
    public class LIBComponentSingleton<T> : LIBComponent where T : LIBComponent
    {
        protected LIBComponentSingleton()
        {
            // Ins is null when the instance being built is not a T.
            Ins = this as T;
        }
        public static T Ins { get; private set; }
    }
}
