/*
 * Keeps one registry of component types for the whole process, numbered from zero in registration
 * order. Each admin instance then pools entities and components, tracks which entities carry each
 * component, runs systems and delivers queued events. Component types must be registered, through
 * the class named by ComponentDefine, before Init, because Init sizes the component pools, the
 * per-component entity lists and each entity's slot array from k_NextComponentID. AddComponent and
 * RemoveComponent keep an entity's slot and the matching entity list in step. UpdateSystems runs
 * the systems in the order given to Init, and only then delivers the events they broadcast.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Libra.Collections.Generic;

namespace Libra.Runtime.ECS
{
    /// <summary>
    /// Libra Entity-Component-System 的接口
    /// </summary>
    public class LIBECSAdmin
    {
        // ECS框架中所有的组件统一定义在某一个组件的程序集
        public static readonly string ComponentDefine = "ECSComponentDefine";

        //-------- 组件类型编号及含义

        private static Dictionary<Type, int> k_ComponentTypeIDDic = new Dictionary<Type, int>(100);// 组件类型的ID
        /// <summary>
        /// Equals the number of registered types. For example, after three registrations it is 3,
        /// the IDs in use are 0, 1 and 2, and Init allocates arrays of length 3.
        /// </summary>
        private static int k_NextComponentID;// 下一个组件的ID
        /// <summary>
        /// Set by the first constructor so that the assembly scan and registration run once per
        /// process, not once per admin.
        /// </summary>
        private static bool k_InitComponentDef = false;// 是否已经定义了组件

        //-------- 实体相关

        private Pool<LIBEntity> m_EntityPool;
        /// <summary>
        /// Live entities by uid. CreateEntity adds entries, RemoveEntity takes them out and
        /// GetEntity reads them.
        /// </summary>
        private Dictionary<int, LIBEntity> m_EntityDic;
        /// <summary>
        /// Indexed by component ID. Each pool builds instances of one registered type and takes
        /// them back on removal.
        /// </summary>
        private Pool<LIBComponent>[] m_ComponentPools;// 组件池
        /// <summary>
        /// Indexed by component ID. Each list holds the entities that currently have that
        /// component, in the order it was added; systems walk these lists through TraverseEntity.
        /// </summary>
        private LinkedList<LIBEntity>[] m_ComponentEntities;// 拥有该组件的实体列表

        //-------- 系统相关

        private int m_EntityID;// 下一个实体ID

        /// <summary>
        /// Taken from Init's params array; systems are updated in this array's order.
        /// </summary>
        private LIBSystem[] m_Systems;
        private int m_SystemCount;// 系统个数

        private DateTime m_LastDateTime;// 上次的时间戳
        /// <summary>
        /// Seconds between the last two calls of the parameterless UpdateSystems.
        /// </summary>
        private float m_DeltaTime;// 系统更新帧率的时间

        //-------- 事件监听

        class SystemEvent
        {
            public int eventID;
            public object eventArgs;
        }

        /// <summary>
        /// An event is taken from this pool when it is broadcast, and all events are returned to it
        /// at once after delivery.
        /// </summary>
        private Pool<SystemEvent> m_SystemEventPool;// 广播系统内使用的事件池
        /// <summary>
        /// Events broadcast since the last delivery, kept in broadcast order.
        /// </summary>
        private LinkedList<SystemEvent> m_BroadcastList;// 当前广播的事件列表

        /// <summary>
        /// Holds one multicast delegate per event ID. Registering a listener adds to it and
        /// cancelling removes from it.
        /// </summary>
        private Dictionary<int, Action<object>> m_EventListenerDic;// 广播的事件监听



        //---构造函数

        public static int RegisterComponent<T>() where T : LIBComponent
        {
            // IDs are handed out one after another from zero. Dictionary.Add throws on a type that
            // is already registered, so each type gets exactly one ID. Registration must finish
            // before Init, which sizes its arrays from the count at that moment.
            int componentID = k_NextComponentID;
            k_ComponentTypeIDDic.Add(typeof(T), componentID);
            k_NextComponentID += 1;

            return componentID;
        }

        /// <summary>
        /// The first construction in the process runs the static initialisers of the type named by
        /// ComponentDefine, whose fields call RegisterComponent. Only the first assembly that
        /// defines the type is used.
        /// </summary>
        public LIBECSAdmin()
        {
            if (k_InitComponentDef == false)
            {
                k_InitComponentDef = true;

                // 加载所有组件定义
                Assembly[] assembly = AppDomain.CurrentDomain.GetAssemblies();
                // Stops at the first loaded assembly that contains the type. ComponentDefine has
                // no dot in it, so GetType only finds a type of that name declared in the global
                // namespace.
                foreach (var ass in assembly)
                {
                    if (ass.GetType(ComponentDefine) != null)
                    {
                        var type = ass.GetType(ComponentDefine);
                        // If no assembly has the type, nothing is registered and Init creates
                        // zero-length arrays.
                        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                        break;
                    }
                }
            }
        }

        //---释放相关

        public void Dispose()
        {
            // Each field is null-checked and then set to null, so calling Dispose before Init or a
            // second time does not throw on these fields.
            if (m_SystemEventPool != null )
            {
                m_SystemEventPool.Clear();
                m_SystemEventPool = null;
            }

            if (m_BroadcastList != null)
            {
                m_BroadcastList.Clear();
                m_BroadcastList = null;
            }

            if (m_EventListenerDic != null)
            {
                m_EventListenerDic.Clear();
                m_EventListenerDic = null;
            }

            if (m_EntityPool != null)
            {
                m_EntityPool.Clear();
                m_EntityPool = null;
            }

            if (m_EntityDic != null)
            {
                m_EntityDic.Clear();
                m_EntityDic = null;
            }

            if (m_ComponentPools != null)
            {
                foreach (var pool in m_ComponentPools)
                {
                    pool.Clear();
                }
                m_ComponentPools = null;
            }

            if (m_ComponentEntities != null)
            {
                foreach (var component in m_ComponentEntities)
                {
                    component.Clear();
                }
                m_ComponentEntities = null;
            }

            m_Systems = null;
        }

        #region Init

        /// <summary>
        /// Must run after component registration and before any entity, component, event or update
        /// call, because all of those use the collections created here. entityPoolSize also serves
        /// as the initial capacity of m_EntityDic.
        /// </summary>
        public void Init(short entityPoolSize, short componentPoolSize, params LIBSystem[] systems)
        {
            m_SystemEventPool = new Pool<SystemEvent>(() =>
            {
                return new SystemEvent();
            });
            m_BroadcastList = new LinkedList<SystemEvent>();
            m_EventListenerDic = new Dictionary<int, Action<object>>();

            m_EntityPool = new Pool<LIBEntity>(entityPoolSize, () =>
            {
                // Each entity gets a slot array sized to the number of component types registered
                // when it is built.
                return new LIBEntity(k_NextComponentID);
            });
            m_EntityDic = new Dictionary<int, LIBEntity>(entityPoolSize);

            m_ComponentPools = new Pool<LIBComponent>[k_NextComponentID];
            m_ComponentEntities = new LinkedList<LIBEntity>[k_NextComponentID];

            // Builds one pool and one empty entity list for each registered type and stores them
            // at that type's ID.
            foreach (var curKeyValue in k_ComponentTypeIDDic)
            {
                var curType = curKeyValue.Key;
                var curID = curKeyValue.Value;
                var curAssembly = curType.Assembly;
                var curName = curType.FullName;

                // curAssembly and curName are copied per iteration so each factory creates its own
                // type. CreateInstance by full name finds types declared in any namespace.
                m_ComponentPools[curID] = new Pool<LIBComponent>(componentPoolSize, ()=> {
                    // The as cast gives null if the created object is not a LIBComponent.
                    return curAssembly.CreateInstance(curName) as LIBComponent;
                });// 创建组件的函数此处完成

                m_ComponentEntities[curID] = new LinkedList<LIBEntity>();

            }


            //---初始化顺序的系统
            m_Systems = systems;
            m_SystemCount = m_Systems.Length;
            for (int i = 0; i < m_SystemCount; i++)
            {
                // Gives each system this admin, which the system's TraverseEntity and
                // BroadcastEvent calls go through.
                m_Systems[i].SetAdmin(this);
            }

            // Starts the clock, so the first parameterless UpdateSystems measures the time since
            // Init.
            m_LastDateTime = System.DateTime.Now;
        }
        #endregion


        #region 事件相关

        /// <summary>
        /// The first listener for an ID creates a null entry, and Delegate.Combine with null yields
        /// the callback itself. A callback registered twice is invoked twice per event.
        /// </summary>
        public void RegisterEventListener(int eventID, Action<object> callback)
        {
            if (m_EventListenerDic.ContainsKey(eventID) == false)
            {
                m_EventListenerDic.Add(eventID, null);
            }

            m_EventListenerDic[eventID] = (Action<object>)Action<object>.Combine(m_EventListenerDic[eventID], callback);
        }

        /// <summary>
        /// Delegate.Remove drops the last matching occurrence of the callback. Removing the only
        /// listener leaves a null entry, which UpdateSystems skips. An unknown ID is ignored.
        /// </summary>
        public void CancelEventListener(int eventID, Action<object> callback)
        {
            if (m_EventListenerDic.ContainsKey(eventID))
            {
                m_EventListenerDic[eventID] = (Action<object>)Action<object>.Remove(m_EventListenerDic[eventID], callback);
            }
        }

        #endregion

        #region 实体部分

        /// <summary>
        /// Returns null for an ID that was never created or has already been removed.
        /// </summary>
        public LIBEntity GetEntity(int entityID)
        {
            LIBEntity entity;
            m_EntityDic.TryGetValue(entityID, out entity);
            return entity;
        }

        /// <summary>
        /// IDs start at 0 and go up by one for each created entity. Removed IDs are not reused, so
        /// a recycled entity object gets a new uid.
        /// </summary>
        public LIBEntity CreateEntity()
        {
            var entity = m_EntityPool.Construct();
            entity.uid = m_EntityID;

            //添加到实体列表
            m_EntityDic.Add(m_EntityID, entity);

            // ID增加
            m_EntityID++;

            return entity;
        }

        /// <summary>
        /// The entity's entry in m_EntityDic is removed here, so GetEntity no longer returns a
        /// pooled entity by its old ID.
        /// </summary>
        public void RemoveEntity(LIBEntity entity)
        {
            // 清理所有组件
            for (int i = 0; i < k_NextComponentID; ++i)
            {
                // Checks every slot up to the registered count. For each component it unlinks the
                // entity from that component's list and returns the component to its pool, so a
                // pooled entity comes back with all slots empty.
                if (entity[i] != null)
                {
                    m_ComponentEntities[i].Remove(entity);
                    m_ComponentPools[i].Collect(entity[i]);
                    entity[i] = null;
                }
            }

            // 回收实体
            m_EntityDic.Remove(entity.uid);
            m_EntityPool.Collect(entity);
        }

        #endregion

        #region 组件相关

        /// <summary>
        /// 添加组件
        /// </summary>
        public T AddComponent<T>(LIBEntity entity) where T : LIBComponent
        {
            // Throws KeyNotFoundException when T was never registered.
            var componentID = k_ComponentTypeIDDic[typeof(T)];

            return AddComponent(entity, componentID) as T;
        }

        /// <summary>
        /// 添加组件
        /// </summary>
        public LIBComponent AddComponent(LIBEntity entity, int componentID)
        {
            // Adding a component the entity already has returns the existing instance without
            // linking the entity again, so an entity appears at most once in each component list.
            if (entity[componentID] == null)
            {
                var component = m_ComponentPools[componentID].Construct();
                entity[componentID] = component;

                // Appending keeps the list in the order components were added.
                m_ComponentEntities[componentID].AddLast(entity);

                return component;
            }
            return entity[componentID];
        }

        public LinkedList<LIBEntity> GetEntityList<T>() where T : LIBComponent
        {
            var componentID = k_ComponentTypeIDDic[typeof(T)];
            return GetEntityList(componentID);
        }

        public LinkedList<LIBEntity> GetEntityList(int componentID)
        {
            // Returns the admin's own list, so changes made through AddComponent or
            // RemoveComponent show up in it at once.
            return m_ComponentEntities[componentID];
        }

        public T GetComponent<T>(LIBEntity entity) where T : LIBComponent
        {
            var componentID = k_ComponentTypeIDDic[typeof(T)];
            return GetComponent(entity, componentID) as T;
        }

        public LIBComponent GetComponent(LIBEntity entity, int componentID)
        {
            // Null when the entity lacks the component.
            return entity[componentID];
        }

        /// <summary>
        /// The instance is handed back to its pool before the slot is cleared.
        /// </summary>
        public void RemoveComponent(LIBEntity entity, int componentID)
        {
            m_ComponentEntities[componentID].Remove(entity);
            m_ComponentPools[componentID].Collect(entity[componentID]);
            entity[componentID] = null;
        }

        public void RemoveComponent(int componentID)
        {

            // The entities are copied first because RemoveComponent unlinks nodes from the list
            // being walked. A node taken out of its list returns null for Next, which would end
            // the walk after the first entity.
            LinkedList<LIBEntity> needRemoveEntityList = new LinkedList<LIBEntity>();
            var EntityList = GetEntityList(componentID);

            for (LinkedListNode<LIBEntity> it = EntityList.First; it != null; it = it.Next)
            {
                needRemoveEntityList.AddLast(it.Value);
            }

            for (LinkedListNode<LIBEntity> it = needRemoveEntityList.First; it != null; it = it.Next)
            {
                RemoveComponent(it.Value, componentID);
            }

        }

        #endregion


        #region 系统相关

        public void UpdateSystems()
        {
            // The delta is wall-clock seconds since the previous call or since Init; calls made
            // 0.016 s apart give about 0.016.
            m_DeltaTime = (float)(System.DateTime.Now - m_LastDateTime).TotalSeconds;
            m_LastDateTime = System.DateTime.Now;

            UpdateSystems(m_DeltaTime);
        }

        /// <summary>
        /// Events that systems broadcast during this pass wait until every system has run, and are
        /// then delivered in broadcast order.
        /// </summary>
        public void UpdateSystems(float deltaTime)
        {
            // 更新所有系统，派发事件
            for (int i = 0; i < m_SystemCount; i++)
            {
                m_Systems[i].Update(deltaTime);
            }

            if (m_BroadcastList.Count > 0)
            {
                for (var listSystemEvent = m_BroadcastList.First; listSystemEvent != null; listSystemEvent = listSystemEvent.Next)
                {
                    var item = listSystemEvent.Value;

                    Action<object> func;
                    // Events with no listener are dropped.
                    m_EventListenerDic.TryGetValue(item.eventID,out func);

                    if (func != null)
                    {
                        func(item.eventArgs);
                    }
                }

                // 消息处理完成
                m_BroadcastList.Clear();
                // The list is emptied even when no listener handled an event, so events never
                // carry over into a later update.
                m_SystemEventPool.CollectAll();
            }
        }

        /// <summary>
        /// 广播事件
        /// </summary>
        internal void InternalBroadcastEvent(int eventID, object args)
        {
            // The event is queued, not delivered. Listeners receive it at the end of the current
            // UpdateSystems if a system broadcast it during that pass, otherwise at the end of the
            // next one.
            var systemEvent = m_SystemEventPool.ConstructForced();
            systemEvent.eventID = eventID;
            systemEvent.eventArgs = args;
            m_BroadcastList.AddLast(systemEvent);
        }
        #endregion
    }
}
