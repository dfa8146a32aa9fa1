using System.Collections.Generic;
using System.Threading.Tasks;
using Libra.Battle;
using Xunit;

/// <summary>L3: the battle framework's units, states, actions and their mutex, buffs, attributes and orders.</summary>
public class BattleTests
{
    const int Walk = 1, Attack = 2, Skill = 3, Idle = 0, Stun = 1;
    const byte Power = 0;
    static readonly List<string> Log = new List<string>();

    class Fighter : LIBBattleUnit
    {
        public Fighter() { SetAttribute(new LIBBattleAttribute()); }
    }

    /// <summary>Runs for a number of updates, then finishes.</summary>
    class Act : LIBBattleAction
    {
        readonly string m_Name; readonly int m_Length; int m_Left;
        public Act(string name, int length) { m_Name = name; m_Length = length; }
        protected override void OnActionStart(object[] args) { m_Left = m_Length; Log.Add("start " + m_Name); }
        protected override void OnActionRun() { if (--m_Left == 0) FinishRun(); }
        protected override void OnActionFinish() { Log.Add("end " + m_Name); }
    }

    class State : LIBBattleUnitState { }

    /// <summary>Adds 5 power on each of its two updates.</summary>
    class PowerBuff : LIBBattleBuff
    {
        LIBBattleAttribute m_Attr; int m_Applied;
        protected override void OnStart(LIBBattleAttribute attribute) { m_Attr = attribute; }
        protected override void OnApply() { m_Attr.SetValueInc(Power, 5); m_Applied++; }
        protected override void OnRemove() { Log.Add("buff removed"); }
        protected override bool CheckIsEnd() { return m_Applied == 2; }
        protected override bool CheckIsNeedUseNewBuff(LIBBattleBuff newBuff) { return false; }
    }

    [Fact]
    public void ActionsFollowTheMutexStatesAndBuffs()
    {
        Log.Clear();
        Fighter unit = new Fighter();
        unit.GetAttribute().SetBaseValue(Power, 10);
        unit.AddAction(Walk, new Act("walk", 5));
        unit.AddAction(Attack, new Act("attack", 2));
        unit.AddAction(Skill, new Act("skill", 1));
        LIBBattleActionMutex mutex = new LIBBattleActionMutex();
        mutex.AddRelationship(Attack, Walk, LIBBattleActionMutex.Relationship.HigherThan);
        mutex.AddRelationship(Skill, Attack, LIBBattleActionMutex.Relationship.HigherWait);
        unit.SetActionMutex(mutex);
        LIBBattleActionMutex stunned = new LIBBattleActionMutex();
        stunned.FilterAction(Attack);
        unit.AddState(Idle, new State());
        unit.AddState(Stun, new State());
        unit.SetActionMutex(Stun, stunned);
        unit.GotoState(Idle);

        // Attack outranks walk: it interrupts it, and a walk asked for during the attack is dropped.
        unit.UseAction(Walk);
        unit.BattleUpdate();
        unit.UseAction(Attack);
        unit.BattleUpdate();
        unit.UseAction(Walk);
        unit.UseAction(Skill);
        unit.BattleUpdate();
        // The skill waits for the attack to end, then runs.
        unit.BattleUpdate();
        Assert.Equal(new[] { "start walk", "end walk", "start attack", "end attack", "start skill", "end skill" }, Log);

        // Entering the stun state interrupts a running attack and refuses new ones.
        unit.UseAction(Attack);
        unit.BattleUpdate();
        unit.GotoState(Stun);
        unit.BattleUpdate();
        Assert.False(unit.IsActionRunning(Attack));
        unit.UseAction(Attack);
        unit.BattleUpdate();
        Assert.Equal(Stun, unit.GetCurrentState());
        Assert.Equal("end attack", Log[Log.Count - 1]);

        // A buff rebuilds its effect on each update until it ends.
        Log.Clear();
        unit.AddBuff(9, new PowerBuff());
        unit.AddBuff(9, new PowerBuff());
        unit.BattleUpdate();
        Assert.Equal(15, unit.GetAttribute().GetValue(Power));
        unit.BattleUpdate();
        unit.BattleUpdate();
        Assert.Equal(10, unit.GetAttribute().GetValue(Power));
        Assert.Equal(new[] { "buff removed" }, Log);
    }

    class Logic : LIBBattleLogic
    {
        public readonly List<string> handled = new List<string>();
        public override void OnProcessOrder(ILIBBattleOrder order) { handled.Add(((LIBBattleOrder)order).GetStarter() == null ? "none" : "unit"); }
        public override void OnProcessOrderFinish() { handled.Add("finish"); }
    }

    [Fact]
    public void OrdersAreHandledLastPushedFirst()
    {
        Logic logic = new Logic();
        LIBBattleOrder withStarter = new LIBBattleOrder();
        withStarter.AddStarter(new Fighter());
        logic.PushBattleOrder(new LIBBattleOrder());
        logic.PushBattleOrder(withStarter);
        logic.UpdateLogic();
        logic.UpdateLogic();
        Assert.Equal(new[] { "unit", "none", "finish" }, logic.handled);

        // Without a listener the orders are still taken off and dropped.
        LIBBattleOrderProcessor bare = new LIBBattleOrderProcessor();
        bare.PushOrder(withStarter);
        Assert.True(Task.Run(bare.ProcessOrders).Wait(2000));
    }
}
