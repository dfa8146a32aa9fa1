namespace Libra.Runtime.MVC
{
    using System;
    using UnityEngine;

    /// <summary>
    /// Base for modules whose lifecycle is driven by an admin: create, update each frame, then
    /// destroy.
    /// </summary>
    public abstract class LIBModule
    {

        internal Action<LIBModule>  onProcessFinish = delegate { };

        public Action   onModuleCreate = delegate { };
        public Action   onModuleDestroy = delegate { };
        // Installs the callbacks of the latest activation; the admin runs it when it applies that
        // activation, after the cancels of the same frame have run the old ones.
        internal Action onActivate = delegate { };

        /// <summary>
        /// 是否调用过了 onCreate 方法
        /// </summary>
        private bool m_IsCreate = false;

        /// <summary>
        /// 当有 cancel 请求但是又未 onCreate 的时候，
        /// 就需要等到其被创建之后调用 onDestroy 的题
        /// </summary>
        private bool m_NeedToDestroy = false;


        /// <summary>
        /// 判断模块是否已经被创建了
        /// </summary>
        /// <returns></returns>
        public bool IsCreate()
        {
            return m_IsCreate;
        }

        internal void NotifyToCreate(object[] args)
        {
            OnCreate(args);
            onModuleCreate();
            // Set only after OnCreate and the callback succeed; if either throws, the module stays
            // not created.
            m_IsCreate = true;
        }

        internal void NotifyToUpdate()
        {
            if (m_NeedToDestroy)
            {
                // A finish requested before creation is completed on the first update after
                // creation.
                Finish();
            }
            else
            {
                OnUpdate();
            }
        }
        internal void NotifyToFixedUpdate()
        {
            if (!m_NeedToDestroy)
            {
                OnFixedUpdate();
            }
        }

        internal void NotifyToDestroy()
        {
            OnDestroy();

            onModuleDestroy();

            m_IsCreate = false;
            // A finish deferred before creation has been carried out; a reused module starts clean.
            m_NeedToDestroy = false;

            // Callbacks are reset so a reused module does not keep the previous owner's handlers.
            onModuleDestroy = delegate { };
            onModuleCreate = delegate { };
        }

        protected virtual void OnCreate(object[] args)
        {
        }

        protected virtual void OnUpdate()
        {
        }

        protected virtual void OnFixedUpdate()
        {
        }


        protected virtual void OnDestroy()
        {
        }

        protected virtual void Finish()
        {
            if (m_IsCreate)
            {
                onProcessFinish(this);
            }
            else
            {
                // Finish before creation is deferred and handled by the first update after
                // creation.
                m_NeedToDestroy = true;
            }
        }
    }
}
