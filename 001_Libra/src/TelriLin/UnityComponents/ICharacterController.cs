using UnityEngine;

namespace TelriLin.UnityComponents
{
    /// <summary>
    /// 角色控制器
    /// </summary>
    public interface ICharacterController
    {
        ///<summary>
        /// PI-playerInput
        /// 锁定的时候，摄像机自动剧情动画相关的移动
        ///</summary>
        void LockPlayerInput(bool isLock);

        /// <summary>
        /// 在当前场景创建玩家
        /// 有可能会创建新的摄像机
        /// </summary>
        void CreatePlayer(Vector3 pos);

        /// <summary>
        /// 创建怪物
        /// </summary>
        void CreateEnemy(TriggerSystem triggerSystem, int enemyId, string enemyName, Vector3 pos);

        /// <summary>
        /// 是否全部怪物清除了
        /// </summary>
        bool IsAllEnemysClear();

        /// <summary>
        /// 触发trigger的时候，是否全部怪物清除了
        /// </summary>
        bool IsAllEnemysFromTheTriggerClear(TriggerSystem triggerSystem);
    }
}
