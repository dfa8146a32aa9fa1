using System.Runtime.CompilerServices;
using UnityEngine;

namespace TelriLin.UnityComponents
{
    /// <summary>
    /// Callers should move toward the point SetDestination returns, which may differ from the point
    /// passed in.
    /// </summary>
    public interface ILIBNavPath
    {
        /// <summary>
        /// 设置目标点
        /// 返回：新的寻路目标点
        /// </summary>
        Vector3 SetDestination(Vector3 dest);

        /// <summary>
        /// 获得下一个移动点
        /// </summary>
        Vector3 NextMove();
    }
}
