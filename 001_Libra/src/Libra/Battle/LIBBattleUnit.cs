/*
 * Models one combatant whose per-tick update runs buffs, then its state machine, then its actions,
 * then a subclass hook. Requests made between ticks are only queued: GotoState records a pending
 * state, UseAction and StopAction fill pending lists, and the next BattleUpdate applies them.
 * Running actions are tracked by id and gated by up to two mutex objects, one for the whole unit
 * and one tied to the current state, which can block, delay or let a new action interrupt running
 * ones. Buffs live in an insertion-ordered dictionary and write their effects into the shared
 * attribute object each tick.
 */
using System;
using System.Collections.Generic;
using Libra;
using Libra.Extentsions;
using Libra.Collections.Generic;

namespace Libra.Battle
{
    public class LIBBattleUnit
    {
        /// <summary>
        /// Starts as an empty delegate so NotifyEvent can invoke it without a null check; setting
        /// it to null would make NotifyEvent throw.
        /// </summary>
        public Action<int, object[]> onGetEvent = (int eventId, object[] args) =>
            {
            };

        /// <summary>
        /// Outcomes of a mutex check for a queued action: STOP drops the request, RUN starts it
        /// this tick, WAIT keeps it queued for the next tick.
        /// </summary>
        private static readonly byte ACTIONSTATE_STOP = 0;
        private static readonly byte ACTIONSTATE_RUN = 1;
        private static readonly byte ACTIONSTATE_WAIT = 2;

        /// <summary>
        /// Sentinel id for no state; current and next ids both start with it, so no state is
        /// entered until GotoState picks a registered id.
        /// </summary>
        private static readonly int NO_STATE = -9999;

        private LIBBattleAttribute m_Attribute = LIBBattleAttribute.Default;
        /// <summary>
        /// Keyed by buff id; its Values list keeps insertion order and is the live list walked
        /// during buff updates.
        /// </summary>
        private ListDictionary<int,LIBBattleBuff> m_BuffDic = new ListDictionary<int, LIBBattleBuff>();

        public LIBBattleUnit()
        {
        }

        /// <summary>
        /// Unit-wide mutex, consulted for every queued action whatever the current state.
        /// </summary>
        public void SetActionMutex(LIBBattleActionMutex actionMutex)
        {
            this.m_ActionMutex = actionMutex;
        }

        /// <summary>
        /// Per-state mutex; the first registration for a state id wins and later ones are ignored.
        /// It takes effect the next time that state is entered.
        /// </summary>
        public void SetActionMutex(int stateId,LIBBattleActionMutex actionMutex)
        {
            if (!m_UnitStateActionMutex.ContainsKey(stateId))
            {
                m_UnitStateActionMutex.Add(stateId, actionMutex);
            }
        }

        public bool IsActionRunning(int stateId)
        {
            return m_ActionRunningList.Contains(stateId);
        }

        public int GetCurrentState()
        {
            return this.m_CurrentStateId;
        }

        /// <summary>
        /// Only records the request; the switch happens in the next BattleUpdate. Unregistered ids
        /// are ignored, and if called twice before an update the last call wins.
        /// </summary>
        public void GotoState(int stateId, params object[] args)
        {
            if (m_UnitStateDic.ContainsKey(stateId))
            {
                this.m_NextStateId = stateId;
                this.m_NextStateArgs = args;
            }
        }

        /// <summary>
        /// Duplicate ids keep the first state. The state is bound to this unit here, which its
        /// NotifyEvent depends on.
        /// </summary>
        public void AddState(int stateId, LIBBattleUnitState state)
        {
            if (!m_UnitStateDic.ContainsKey(stateId))
            {
                m_UnitStateDic.Add(stateId, state);
                state.SetUnit(this);
            }
        }

        private ILIBBattlePassive[] m_PassiveArray = null;
        private LIBBattleUnitState m_CurrentState;
        private object[] m_NextStateArgs;
        /// <summary>
        /// Every registered action in registration order; each one gets BattleUpdate every tick
        /// whether it is running or not.
        /// </summary>
        private LIBBattleAction[] m_ActionArray = new LIBBattleAction[0];
        private Dictionary<int, LIBBattleAction> m_ActionDic = new Dictionary<int, LIBBattleAction>();
        /// <summary>
        /// Maps a slot number to an action id, so callers can trigger actions by slot.
        /// </summary>
        private Dictionary<byte, int> m_ActionSlotDic = new Dictionary<byte, int>();
        /// <summary>
        /// Ids of actions started and not yet seen as finished; pruned at the end of each action
        /// update.
        /// </summary>
        private List<int> m_ActionRunningList = new List<int>();
        /// <summary>
        /// Pending start requests; entry i here pairs with entry i of the args list below, so both
        /// are always added and removed together.
        /// </summary>
        private List<int> m_ActionToUseList = new List<int>();
        private List<object[]> m_ActionToUseArgsList = new List<object[]>();
        private List<int> m_ActionToStopList = new List<int>();

        /// <summary>
        /// Duplicate ids are ignored, keeping the first action. The array drives per-tick updates
        /// and the dictionary serves lookups by id.
        /// </summary>
        public void AddAction(int actionId, LIBBattleAction action)
        {
            if (!m_ActionDic.ContainsKey(actionId))
            {
                m_ActionArray = m_ActionArray.Extend<LIBBattleAction>(action);
                m_ActionDic.Add(actionId, action);
                action.SetUnit(this);
            }
        }

        /// <summary>
        /// Ignored when the action id is not registered; a slot that already has an action is
        /// reassigned.
        /// </summary>
        public void SetActionToSlot(int actionId, byte slotId)
        {
            if (m_ActionDic.ContainsKey(actionId))
            {
                if (m_ActionSlotDic.ContainsKey(slotId))
                {
                    m_ActionSlotDic[slotId] = actionId;
                }
                else
                {
                    m_ActionSlotDic.Add(slotId, actionId);
                }
            }
        }

        public void StopAction(int actionId)
        {
            // Only actions currently tracked as running can be queued to stop, and each at most
            // once.
            if (m_ActionRunningList.Contains(actionId) && !m_ActionToStopList.Contains(actionId))
            {
                m_ActionToStopList.Add(actionId);
            }
        }

        public void UseActionBySlot(byte slotId,params object[] args)
        {
            if (m_ActionSlotDic.ContainsKey(slotId))
            {
                this.UseAction(m_ActionSlotDic[slotId], args);
            }
        }

        public void UseAction(int actionId, params object[] args)
        {
            // A second request for the same id before the next update keeps the first args. A
            // pending stop for the same id is cancelled, so a use after a stop in one tick leaves
            // the action to start.
            if (!m_ActionToUseList.Contains(actionId))
            {
                m_ActionToUseList.Add(actionId);
                m_ActionToUseArgsList.Add(args);
            }
            if (m_ActionToStopList.Contains(actionId))
            {
                m_ActionToStopList.Remove(actionId);
            }
        }

        public void AddBuff(int buffId, LIBBattleBuff buff)
        {
            // A buff with an existing id replaces the old one only when the old buff accepts it
            // via IsNeedUseNewBuff; otherwise the new buff is dropped without being started. A
            // replacement goes through RemoveBuff, so the old buff's Remove runs first.
            if (m_BuffDic.ContainsKey(buffId))
            {
                if (m_BuffDic[buffId].IsNeedUseNewBuff(buff))
                {
                    RemoveBuff(buffId);
                    buff.buffId = buffId;
                    m_BuffDic.Add(buffId, buff);
                    buff.Start(m_Attribute);
                }
            }
            else
            {
                buff.buffId = buffId;
                m_BuffDic.Add(buffId, buff);
                buff.Start(m_Attribute);
            }
        }

        public void RemoveBuff(int buffId)
        {
            if (m_BuffDic.ContainsKey(buffId))
            {
                // The buff is told to remove itself before it leaves the dictionary.
                m_BuffDic[buffId].Remove();
                m_BuffDic.Remove(buffId);
            }
        }

        public LIBBattleAttribute GetAttribute()
        {
            return this.m_Attribute;
        }

        public ILIBBattlePassive[] GetPassive()
        {
            return this.m_PassiveArray;
        }

        public void BattleUpdate()
        {
            // Buffs run first so state and action logic in the same tick see this tick's attribute
            // effects.
            this._UpdateBuff();
            this._UpdateState();
            this._UpdateAction();
            this.OnBattleUpdate();
        }

        public void Dispose()
        {
            // Tears down in order: buffs removed, current state exited with the no-state id,
            // running actions interrupted, then every collection emptied.
            IList<LIBBattleBuff> tempBuffList = m_BuffDic.Values;
            for (int i = 0,length = tempBuffList.Count; i < length; i++)
            {
                tempBuffList[i].Remove();
            }

            if (m_CurrentState != null)
            {
                m_CurrentState.ExitState(NO_STATE);
                m_CurrentState = null;
            }

            for (int i = 0,length = m_ActionRunningList.Count; i < length; i++)
            {
                m_ActionDic[m_ActionRunningList[i]].Interupt(false);
            }

            m_BuffDic.Clear();
            if (m_PassiveArray != null)
            {
                m_PassiveArray = null;
            }
            m_ActionDic.Clear();
            m_ActionArray = new LIBBattleAction[0];
            m_ActionSlotDic.Clear();
            m_ActionRunningList.Clear();
            m_ActionToUseList.Clear();
            m_ActionToUseArgsList.Clear();
            m_ActionToStopList.Clear();

            m_UnitStateDic.Clear();
            m_UnitStateActionMutex.Clear();
            m_CurrentStateActionMutex = null;
        }

        protected void SetAttribute(LIBBattleAttribute attribute)
        {
            this.m_Attribute = attribute;
        }

        protected void SetPassiveList(ILIBBattlePassive[] passiveArray)
        {
            // Buffs of the previous passives are removed by type id before the new ones are added,
            // so passing the same passives again restarts their buffs, and passing null only
            // removes them.
            if (m_PassiveArray != null)
            {
                for (int i = 0, iLength = m_PassiveArray.Length; i < iLength; i++)
                {
                    this.RemoveBuff(m_PassiveArray[i].GetTypeId());
                }
            }
            m_PassiveArray = passiveArray;
            if (m_PassiveArray != null)
            {
                for (int i = 0, iLength = m_PassiveArray.Length; i < iLength; i++)
                {
                    this.AddBuff(m_PassiveArray[i].GetTypeId(), m_PassiveArray[i].GetBuff());
                }
            }
        }

        protected virtual void OnBattleUpdate() { }

        internal void NotifyEvent(int eventId, object[] args)
        {
            onGetEvent(eventId, args);
        }

        private void _UpdateBuff()
        {
            // Effects are cleared and rebuilt every tick from the buffs still active.
            this.m_Attribute.ClearBuffEffect();
            LIBBattleBuff buff;
            var buffList = this.m_BuffDic.Values;
            // Walks backwards because RemoveBuff deletes from this same live list; walking
            // forwards would skip the buff after each removed one.
            for (int i = buffList.Count - 1; i >= 0; i--)
            {
                buff = buffList[i];
                if (buff.IsEnd())
                {
                    this.RemoveBuff(buff.buffId);
                }
                else
                {
                    buff.Apply();
                }
            }
        }

        private Dictionary<int, LIBBattleUnitState> m_UnitStateDic = new Dictionary<int, LIBBattleUnitState>();
        private Dictionary<int, LIBBattleActionMutex> m_UnitStateActionMutex = new Dictionary<int, LIBBattleActionMutex>();
        private LIBBattleActionMutex m_ActionMutex;
        /// <summary>
        /// Mutex of the current state, or null when that state has none registered.
        /// </summary>
        private LIBBattleActionMutex m_CurrentStateActionMutex;
        private int m_CurrentStateId = NO_STATE;
        private int m_NextStateId = NO_STATE;

        private void _UpdateState()
        {
            // The outgoing state still gets its update this tick before any switch.
            if (this.m_CurrentState != null)
            {
                this.m_CurrentState.UpdateState();
            }

            if (this.m_NextStateId != this.m_CurrentStateId)
            {
                // Exit, mutex swap, entry and a first update all happen in one tick. Example: in
                // state 1 with GotoState(2) pending, the tick calls state1.UpdateState,
                // state1.ExitState(2), state2.EnterState(args, 1), then state2.UpdateState.
                if (this.m_CurrentState != null)
                {
                    this.m_CurrentState.ExitState(m_NextStateId);
                }

                int lastStateId = this.m_CurrentStateId;
                this.m_CurrentStateId = this.m_NextStateId;
                // GotoState only accepts registered ids, so this lookup finds the state.
                this.m_CurrentState = m_UnitStateDic[this.m_CurrentStateId];

                if (m_UnitStateActionMutex.ContainsKey(this.m_CurrentStateId))
                {
                    this.m_CurrentStateActionMutex = m_UnitStateActionMutex[this.m_CurrentStateId];
                    int tempActionId = 0;
                    for (int i = 0, iLength = m_ActionRunningList.Count; i < iLength; i++)
                    {
                        tempActionId = m_ActionRunningList[i];
                        // Running actions that the new state's mutex filters are interrupted on
                        // entry.
                        if (this.m_CurrentStateActionMutex.IsFilter(tempActionId))
                        {
                            m_ActionDic[tempActionId].Interupt(false);
                        }
                    }
                }
                else
                {
                    this.m_CurrentStateActionMutex = null;
                }

                this.m_CurrentState.EnterState(this.m_NextStateArgs, lastStateId);
                this.m_CurrentState.UpdateState();
                // Args are cleared after entry so a later switch does not reuse them.
                this.m_NextStateArgs = null;
            }
        }

        private void _UpdateAction()
        {
            if (this.m_ActionToUseList.Count > 0)
            {
                bool needRemove = true;
                int itemIndex = 0;
                // Only the entries present at the start are visited; requests added during this
                // loop, for example from inside Trigger, wait for the next update.
                int tempCount = m_ActionToUseList.Count;
                int tempActionId = 0;
                byte unitMutexState = 0;
                byte stateMutexState = 0;
                object[] tempObjArray = null;
                for (; tempCount > 0; tempCount--)
                {
                    needRemove = true;
                    tempActionId = m_ActionToUseList[itemIndex];
                    tempObjArray = m_ActionToUseArgsList[itemIndex];
                    // An action that cannot be used is dropped from the queue, not retried.
                    if (m_ActionDic[tempActionId].IsCanUse())
                    {
                        unitMutexState = ACTIONSTATE_RUN;
                        stateMutexState = ACTIONSTATE_RUN;

                        if (m_ActionMutex != null)
                        {

                            if (this.m_ActionMutex.IsFilter(tempActionId)) {
                                unitMutexState = ACTIONSTATE_STOP;
                            }
                            else
                            {
                                unitMutexState = this.GetMutexState(tempActionId, m_ActionMutex);
                            }
                        }

                        if (this.m_CurrentStateActionMutex != null)
                        {
                            if (this.m_CurrentStateActionMutex.IsFilter(tempActionId))
                            {
                                stateMutexState = ACTIONSTATE_STOP;
                            }
                            else
                            {
                                stateMutexState = this.GetMutexState(tempActionId, m_CurrentStateActionMutex);
                            }
                        }

                        // Either mutex giving STOP drops the request; both giving RUN starts it;
                        // any other mix contains a WAIT, so the request stays queued.
                        if (unitMutexState == ACTIONSTATE_STOP || stateMutexState == ACTIONSTATE_STOP)
                        {
                            //skip
                        }
                        else if (unitMutexState == ACTIONSTATE_RUN && stateMutexState == ACTIONSTATE_RUN)
                        {
                            // Starting an action first interrupts running ones it outranks under
                            // each mutex, then marks it running and triggers it with its queued
                            // args.
                            if (m_ActionMutex != null)
                            {                                
                                this._InteruptRunning(tempActionId, this.m_ActionMutex);
                            }
                            if (this.m_CurrentStateActionMutex != null)
                            {
                                this._InteruptRunning(tempActionId, this.m_CurrentStateActionMutex);
                            }

                            if (!m_ActionRunningList.Contains(tempActionId))
                            {
                                m_ActionRunningList.Add(tempActionId);
                            }
                            m_ActionDic[tempActionId].Trigger(tempObjArray);
                        }
                        else
                        {
                            needRemove = false;
                        }
                    }

                    // Removing at itemIndex shifts the next entry into that index, so itemIndex
                    // only advances for entries that are kept.
                    if (needRemove)
                    {
                        this.m_ActionToUseList.RemoveAt(itemIndex);
                        this.m_ActionToUseArgsList.RemoveAt(itemIndex);
                    }
                    else
                    {
                        itemIndex++;
                    }
                }
            }

            if (this.m_ActionToStopList.Count > 0)
            {
                // Stops are handled after this tick's starts.
                while (this.m_ActionToStopList.Count > 0)
                {
                    this.m_ActionDic[m_ActionToStopList[0]].Interupt(true);
                    this.m_ActionToStopList.RemoveAt(0);
                }
            }

            for (int i = 0, iLength = m_ActionArray.Length;i < iLength; i++)
            {
                m_ActionArray[i].BattleUpdate();
            }

            // Actions whose running flag went false are removed; i advances only when an entry is
            // kept.
            for (int i = 0; i < m_ActionRunningList.Count; )
            {
                if (m_ActionDic[m_ActionRunningList[i]].running)
                {
                    i++;
                }
                else {
                    this.m_ActionRunningList.RemoveAt(i);
                }
            }
        }

        private byte GetMutexState(int actionId, LIBBattleActionMutex actionMutex)
        {
            // Compares the requested action with each running action under one mutex. Any LowEqual
            // or LowerThan returns STOP at once; otherwise any of the three wait relationships
            // gives WAIT; else RUN. Example: one running action at HigherThan and another at
            // EqualWait gives WAIT.
            bool hasWait = false;
            LIBBattleActionMutex.Relationship tempRelationship = LIBBattleActionMutex.Relationship.None;
            int runningActionId = 0;
            for (int i = 0, iLength = m_ActionRunningList.Count; i < iLength; i++)
            {
                runningActionId = m_ActionRunningList[i];
                // Entries still listed but no longer running are skipped.
                if (m_ActionDic[runningActionId].running)
                {
                    tempRelationship = actionMutex.GetRelationship(actionId, runningActionId);
                    if (tempRelationship == LIBBattleActionMutex.Relationship.LowEqual ||
                        tempRelationship == LIBBattleActionMutex.Relationship.LowerThan)
                    {
                        return ACTIONSTATE_STOP;
                    }
                    else if (tempRelationship == LIBBattleActionMutex.Relationship.HigherWait ||
                              tempRelationship == LIBBattleActionMutex.Relationship.EqualWait ||
                              tempRelationship == LIBBattleActionMutex.Relationship.LowerWait)
                    {
                        hasWait = true;
                    }
                }
            }
            return hasWait ? ACTIONSTATE_WAIT : ACTIONSTATE_RUN;
        }

        private void _InteruptRunning(int actionId, LIBBattleActionMutex actionMutex)
        {
            // Interrupts every running action that the requested action relates to as HigherThan
            // or HighEqual under this mutex.
            LIBBattleActionMutex.Relationship tempRelationship = LIBBattleActionMutex.Relationship.None;
            int runningActionId = 0;
            for (int i = 0, iLength = m_ActionRunningList.Count; i < iLength; i++)
            {
                runningActionId = m_ActionRunningList[i];
                if (m_ActionDic[runningActionId].running)
                {
                    tempRelationship = actionMutex.GetRelationship(actionId, runningActionId);
                    if (tempRelationship == LIBBattleActionMutex.Relationship.HigherThan ||
                        tempRelationship == LIBBattleActionMutex.Relationship.HighEqual)
                    {
                        m_ActionDic[runningActionId].Interupt(false);
                    }
                }
            }
        }
    }
}
