/*
 * Adds a focus stack on top of the module admin. Stack-enabled modules are kept in m_StackList
 * with the last entry on top. The newest or re-activated module takes focus and the others lose
 * it, and cancelling the top hands focus to the one below.
 */
namespace Libra.Runtime.MVC
{
    using System.Collections.Generic;

    public class LIBStackModuleAdmin : LIBModuleAdmin
    {

        private List<LIBStackModule> m_StackList = new List<LIBStackModule>();


        public void CancelTopModule()
        {
            if (m_StackList.Count > 0)
            {
                CancelModule(m_StackList[m_StackList.Count - 1]);
            }
        }

        /// <summary>
        /// Cancels are queued in list order but popped last-first. With [A, B, C], C goes first and
        /// focus passes to B, then to A, before each is removed.
        /// </summary>
        public void ClearAllStackModule()
        {
            for (int index = 0, count = m_StackList.Count; index < count; index++)
            {
                CancelModule(m_StackList[index]);
            }
        }

        protected override void OnActiveModule(LIBModule module, object[] args)
        {
            base.OnActiveModule(module, args);

            var stackModule = module as LIBStackModule;
            if (stackModule != null && stackModule.EnableStack())
            {
                // The new module's OnGetFocus runs before the previous holder's OnLoseFocus.
                stackModule.NotifyToGetFocus();

                for (int index = 0, count = m_StackList.Count; index < count; index++)
                {
                    var tmpStackModule = m_StackList[index];
                    if (tmpStackModule.IsGetFocus())
                    {
                        tmpStackModule.NotifyToLoseFocus();
                    }
                }

                m_StackList.Add(stackModule);
            }
        }

        protected override void OnRepeatActiveModule(LIBModule module, object[] args)
        {
            base.OnActiveModule(module, args);

            var stackModule = module as LIBStackModule;
            // A module that already has focus is left where it is; otherwise it moves to the top.
            if (stackModule != null && stackModule.EnableStack() && !stackModule.IsGetFocus())
            {

                // 移到栈顶
                m_StackList.Remove(stackModule);

                stackModule.NotifyToGetFocus();

                for (int index = 0, count = m_StackList.Count; index < count; index++)
                {
                    var tmpStackModule = m_StackList[index];
                    if (tmpStackModule.IsGetFocus())
                    {
                        tmpStackModule.NotifyToLoseFocus();
                    }
                }

                m_StackList.Add(stackModule);
            }
        }
        protected override void OnCancelModule(LIBModule module)
        {
            base.OnCancelModule(module);
            var stackModule = module as LIBStackModule;
            if (stackModule != null && stackModule.EnableStack())
            {
                m_StackList.Remove(stackModule);

                // Cancelling a module below the top leaves the top's focus unchanged. With [A, B]
                // and B focused, cancelling A changes nothing for B.
                if (stackModule.IsGetFocus())
                {
                    stackModule.NotifyToLoseFocus();
                }

                if (m_StackList.Count > 0)
                {
                    stackModule = m_StackList[m_StackList.Count - 1];

                    if (!stackModule.IsGetFocus())
                    {
                        stackModule.NotifyToGetFocus();
                    }
                }
            }
        }
    }
}
