/*
 * Carries the units that start a battle order and the units it targets, each kept in the order
 * they were added.
 */
using System.Collections.Generic;

namespace Libra.Battle
{
    public class LIBBattleOrder : ILIBBattleOrder
    {
        private List<LIBBattleUnit> m_StarterList = new List<LIBBattleUnit>();
        private List<LIBBattleUnit> m_TargetList = new List<LIBBattleUnit>();

        public LIBBattleOrder()
        {
        }

        public void AddStarter(LIBBattleUnit starter)
        {
            this.m_StarterList.Add(starter);
        }

        public void AddTarget(LIBBattleUnit target)
        {
            this.m_TargetList.Add(target);
        }

        public LIBBattleUnit GetStarter()
        {
            // Only the first starter is exposed, and an order with no starters yields null;
            // GetTarget follows the same rule.
            return this.m_StarterList.Count > 0 ? this.m_StarterList[0] : null;
        }

        public LIBBattleUnit GetTarget()
        {
            return this.m_TargetList.Count > 0 ? this.m_TargetList[0] : null;
        }
    }
}
