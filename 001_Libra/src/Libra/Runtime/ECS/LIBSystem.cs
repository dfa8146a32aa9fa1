/*
 * Base class for systems that the admin drives on each update. Update records the delta, calls
 * OnUpdate, then passes the entities queued by CacheEntity to OnHandleCacheEntity in queue order.
 * TraverseEntity walks the admin's live list for one component and hands each entity, with the
 * stored delta, to OnTraverseEntity. SetAdmin must run before TraverseEntity or BroadcastEvent,
 * and LIBECSAdmin.Init does this.
 */
using System.Collections.Generic;

namespace Libra.Runtime.ECS
{
    public abstract class LIBSystem
    {
        private float m_DeltaTime;

        private Queue<LIBEntity> m_CacheQueue = new Queue<LIBEntity>();

        protected LIBSystem()
        {
        }

        protected LIBECSAdmin admin { get; private set; }

        public void SetAdmin(LIBECSAdmin admin)
        {
            this.admin = admin;
        }

        /// <summary>
        /// 系统更新函数
        /// </summary>
        public void Update(float deltaTime)
        {
            // Stored before OnUpdate, so TraverseEntity calls made inside OnUpdate pass this
            // update's delta.
            m_DeltaTime = deltaTime;

            // hook 更新前
            OnUpdate(deltaTime);

            // hook 处理完成实体缓存
            while (m_CacheQueue.Count > 0)
            {
                // The loop runs until the queue is empty, so entities cached while handling others
                // are also handled in this update.
                OnHandleCacheEntity(m_CacheQueue.Dequeue());
            }
        }

        #region Protected Api

        protected abstract void OnHandleCacheEntity(LIBEntity entity);
        protected abstract void OnTraverseEntity(LIBEntity entity, float deltaTime);
        protected abstract void OnUpdate(float deltaTime);

        #endregion

        #region Private Api

        /// <summary>
        /// 广播事件
        /// </summary>
        /// <param name="eventID">事件ID</param>
        /// <param name="args">相关数据</param>
        protected void BroadcastEvent(int eventID, object args = null)
        {
            admin.InternalBroadcastEvent(eventID, args);
        }

        /// <summary>
        /// 游历拥有该组件的所有实体
        /// </summary>
        /// <param name="componentID">组件ID</param>
        protected void TraverseEntity(int componentID)
        {
            var entityList = admin.GetEntityList(componentID);
            if (entityList.Count > 0)
            {
                for (var it = entityList.First; it != null; it = it.Next)
                {
                    OnTraverseEntity(it.Value, m_DeltaTime);
                }
            }
        }

        /// <summary>
        /// 缓存实体，方便OnHandleCacheEntity查询处理
        /// </summary>
        /// <param name="entity">实体</param>
        protected void CacheEntity(LIBEntity entity)
        {
            m_CacheQueue.Enqueue(entity);
        }
        #endregion
    }
}
