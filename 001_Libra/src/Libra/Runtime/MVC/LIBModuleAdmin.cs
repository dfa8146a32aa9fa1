/*
 * Queues module activations and cancellations and applies them in Update. Every pending cancel is
 * processed before any pending activation, and only then do active modules get their per-frame
 * update. Requests are stored on stacks, so within one frame the latest request is handled first.
 * A module joins the active list on activation and leaves it on cancel. Its own Finish reaches the
 * admin through the onProcessFinish hook installed here, which only queues a cancel for the next
 * Update. Subclasses react through the three virtual hooks.
 */
namespace Libra.Runtime.MVC
{
    using System;
    using UnityEngine;
    using System.Collections.Generic;


    public class LIBModuleAdmin
    {

        private List<LIBModule> m_ModuleList = new List<LIBModule>(50);

        private Stack<LIBModule> m_ActivedModuleStack = new Stack<LIBModule>(50);
        /// <summary>
        /// Pushed and popped together with m_ActivedModuleStack, so the two stacks stay the same
        /// length.
        /// </summary>
        private Stack<object[]> m_ActivedModuleArgsStack = new Stack<object[]>(50);

        private Stack<LIBModule> m_CanceledModuleStack = new Stack<LIBModule>(50);


        /// <summary>
        /// 判断指定的模块是否已经激活了
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        public bool IsModuleActive(LIBModule module)
        {
            // Becomes true only after an Update has applied the activation.
            return m_ModuleList.Contains(module);
        }

        /// <summary>
        /// 激活一个模块
        /// </summary>
        /// <param name="module"></param>
        /// <param name="args"></param>
        public void ActiveModule(LIBModule module, object[] args)
        {
            // Duplicates are checked only against pending activations. A module already active is
            // accepted and later handled as a repeat.
            if (module != null && !m_ActivedModuleStack.Contains(module))
            {
                m_ActivedModuleStack.Push(module);
                m_ActivedModuleArgsStack.Push(args);
            }
        }

        /// <summary>
        /// 移除一个模块
        /// </summary>
        /// <param name="module"></param>
        public void CancelModule(LIBModule module)
        {
            if (module != null && !m_CanceledModuleStack.Contains(module))
            {
                m_CanceledModuleStack.Push(module);
            }
        }

        public void Update()
        {
            while (m_CanceledModuleStack.Count > 0)
            {
                var module = m_CanceledModuleStack.Pop();

                // A cancel for a module not yet active is dropped. For example, ActiveModule(A)
                // then CancelModule(A) in one frame leaves A active.
                if (m_ModuleList.Contains(module))
                {
                    try
                    {
                        OnCancelModule(module);
                        module.NotifyToDestroy();
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(e);
                    }
                    finally
                    {
                        // Removal happens even if a destroy hook throws.
                        m_ModuleList.Remove(module);
                    }
                }
            }

            while (m_ActivedModuleStack.Count > 0)
            {
                var module = m_ActivedModuleStack.Pop();
                var args = m_ActivedModuleArgsStack.Pop();
                module.onActivate();
                module.onActivate = delegate { };

                if (!m_ModuleList.Contains(module))
                {
                    module.onProcessFinish = (mod) => CancelModule(mod);

                    try
                    {
                        module.NotifyToCreate(args);
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(e);
                    }
                    finally
                    {
                        // The module is listed and reported even when creation threw.
                        m_ModuleList.Add(module);
                        OnActiveModule(module, args);
                    }
                }
                else
                {
                    OnRepeatActiveModule(module, args);
                }
            }

            // The count is read once. Calls made during the loop, such as a Finish, only push onto
            // the stacks, so the list does not change until the next Update.
            for (int index = 0, count = m_ModuleList.Count; index < count; index++)
            {
                m_ModuleList[index].NotifyToUpdate();
            }
        }


        public void FixedUpdate()
        {
            for (int index = 0, count = m_ModuleList.Count; index < count; index++)
            {
                m_ModuleList[index].NotifyToFixedUpdate();
            }
        }

        public int GetModuleCount()
        {
            return m_ModuleList.Count;
        }

        public void ClearAllModules()
        {
            for (int index = 0, count = m_ModuleList.Count; index < count; index++)
            {
                CancelModule(m_ModuleList[index]);
            }
        }

        protected virtual void OnActiveModule(LIBModule module, object[] args)
        {
        }

        protected virtual void OnRepeatActiveModule(LIBModule module, object[] args)
        {
        }

        protected virtual void OnCancelModule(LIBModule module)
        {
        }
    }
}
