/*
 * Buffers battle orders on a stack and, when processed, hands each one to a single listener, then
 * signals the end of the batch.
 */
using System.Collections.Generic;

namespace Libra.Battle
{
    public class LIBBattleOrderProcessor
    {
        private Stack<ILIBBattleOrder> m_OrderStack = new Stack<ILIBBattleOrder>();
        private ILIBBattleOrderProcessorHandler m_Listener;

        public LIBBattleOrderProcessor()
        {
        }

        public void PushOrder(ILIBBattleOrder order)
        {
            this.m_OrderStack.Push(order);
        }

        public void ClearOrders()
        {
            this.m_OrderStack.Clear();
        }

        public void ProcessOrders()
        {
            // The finish callback fires only when at least one order was waiting, so a tick with
            // no orders produces no calls.
            if (m_OrderStack.Count > 0)
            {
                while (m_OrderStack.Count > 0)
                {
                    // Stack order means the last pushed order is handled first: pushing A then B
                    // delivers B, then A. Orders are popped even with no listener, so in that case
                    // they are lost.
                    var order = m_OrderStack.Pop();
                    if (m_Listener != null)
                        m_Listener.OnProcessOrder(order);
                }
                if (m_Listener != null)
                    m_Listener.OnProcessOrderFinish();
            }
        }

        public void SetListener(ILIBBattleOrderProcessorHandler listener)
        {
            this.m_Listener = listener;
        }
    }
}
