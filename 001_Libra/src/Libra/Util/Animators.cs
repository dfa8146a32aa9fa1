using UnityEngine;

namespace Libra.Util
{
    /// <summary>
    /// Animator 工具
    /// </summary>
    public class Animators
    {
        /// <summary>
        /// 从 Resources 的 path 读取 Animator Controller 并设置给 anim
        /// </summary>
        public static void SetRuntimeAnimatorController(Animator anim, string path)
        {
            anim.runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(path);
        }
    }
}
