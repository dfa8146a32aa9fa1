/*
 * Drives a battle tick: each UpdateLogic call first advances every registered unit, then drains
 * the queued battle orders through an owned order processor. The processor calls back into this
 * class, and subclasses decide what an order does by implementing OnProcessOrder and
 * OnProcessOrderFinish.
 */
using System;
using System.Collections.Generic;

namespace Libra.Battle
{
    public abstract class LIBBattleLogic : ILIBBattleOrderProcessorHandler
    {
        protected List<LIBBattleUnit> unitList { get; private set; }

        private LIBBattleOrderProcessor m_BattleOrderProcessor;

        public LIBBattleLogic() : this(100) { }

        public LIBBattleLogic(short maxUnitCount)
        {
            this.unitList = new List<LIBBattleUnit>(); 
            this.m_BattleOrderProcessor = new LIBBattleOrderProcessor();
            // Without this the processor still pops orders but has nobody to hand them to.
            this.m_BattleOrderProcessor.SetListener(this);
        }

        public void RemoveUnit(LIBBattleUnit unit)
        {
            if (unit != null && unitList.Contains(unit))
            {
                unitList.Remove(unit);
            }
        }

        public void AddUnit(LIBBattleUnit unit)
        {
            if (unit != null && !unitList.Contains(unit))
            {
                unitList.Add(unit);
            }
        }

        public void PushBattleOrder(ILIBBattleOrder order)
        {
            m_BattleOrderProcessor.PushOrder(order);
        }

        public void UpdateLogic()
        {
            // Units update in the order they were added; adding or removing units from inside a
            // unit's update would change the list during enumeration and throw.
            foreach (LIBBattleUnit unit in this.unitList)
            {
                unit.BattleUpdate();
            }
            m_BattleOrderProcessor.ProcessOrders();
        }

        public abstract void OnProcessOrder(ILIBBattleOrder order);

        public abstract void OnProcessOrderFinish();
    }
}
