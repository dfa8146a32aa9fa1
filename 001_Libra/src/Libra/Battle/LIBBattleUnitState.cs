/*
 * Base for one state of a battle unit: the public Enter, Update and Exit calls forward to
 * overridable hooks, which the unit calls when switching states and on each tick.
 */
namespace Libra.Battle
{
    public abstract class LIBBattleUnitState
    {
        private LIBBattleUnit m_Unit;

        protected LIBBattleUnitState()
        {

        }

        public void EnterState(object[] args, int lastStateId)
        {
            this.OnEnterState(args, lastStateId);
        }

        public void UpdateState()
        {
            this.OnUpdateState();
        }

        public void ExitState(int nextStateId)
        {
            this.OnExitState(nextStateId);
        }

        protected void NotifyEvent(int eventId,params object[] args)
        {
            // Relies on the unit set through AddState; until then the unit field is null.
            m_Unit.NotifyEvent(eventId, args);
        }

        protected virtual void OnEnterState(object[] args, int lastStateId) { }

        protected virtual void OnUpdateState() { }

        protected virtual void OnExitState(int nextStateId) { }

        internal void SetUnit(LIBBattleUnit unit)
        {
            this.m_Unit = unit;
        }
    }
}
