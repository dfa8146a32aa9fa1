/*
 * Declares a start check, then start, per-update and end hooks.
 */
namespace Libra.Runtime.Tutorial
{
    public interface ITutorial
    {
        //实际执行相关的逻辑
        //执行之前，需要判断相关条件，是否满足
        bool IsCanStart();
        void OnStart();
        void OnUpdate();
        void OnEnd();
    }
}
