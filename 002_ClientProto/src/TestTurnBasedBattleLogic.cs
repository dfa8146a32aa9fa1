/*
 * Resolves one round of the two-unit battle. OnProcessOrder buffers each incoming TestOrder, and
 * OnProcessOrderFinish applies the rules to the buffered pair, clears the buffer and calls the
 * listener set through SetListener. An attack costs its attacker 1 Sp and its target 1 Hp, but an
 * attack made at 0 Sp first costs the attacker 1 Hp. If either unit is then at 0 Hp, every other
 * rule is skipped. The instance is a lazily created singleton shared by every caller of
 * GetInstance.
 */
using Libra.Battle;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class TestTurnBasedBattleLogic : LIBBattleLogic
{
    /// <summary>
    /// Lives across rounds; clearing it at the end of each round keeps indexes 0 and 1 on the
    /// current pair.
    /// </summary>
    List<TestOrder> m_OrderList = new List<TestOrder>();

    static TestTurnBasedBattleLogic k_Instance;
    private TestTurnBasedBattleLogic() { }
    public static TestTurnBasedBattleLogic GetInstance()
    {
        if (k_Instance == null)
        {
            k_Instance = new TestTurnBasedBattleLogic();
        }
        return k_Instance;
    }

    /// <summary>
    /// Invoked without a null check, so SetListener has to be called before the first round
    /// finishes.
    /// </summary>
    UnityAction m_ProcessOrderFinish;
    public void SetListener(UnityAction processOrderFinish)
    {
        m_ProcessOrderFinish = processOrderFinish;
    }

    /// <summary>
    /// The direct cast throws InvalidCastException for any order that is not a TestOrder.
    /// </summary>
    public override void OnProcessOrder(ILIBBattleOrder order)
    {
        m_OrderList.Add((TestOrder)order);
    }

    /// <summary>
    /// Expects exactly two orders. The controller pushes the player's first, and the processor pops
    /// a stack, so the player's order arrives last.
    /// </summary>
    public override void OnProcessOrderFinish()
    {
        var order1 = m_OrderList[1];
        var order2 = m_OrderList[0];
        // 气力消耗过度
        var isTargetOverCostSpAndDead = _IsAttackOverSpAndDead(order1);
        var isSelfOverCostSpAndDead = _IsAttackOverSpAndDead(order2);

        // 根据气力消耗过度规则其中一方死亡则停止，因为气力消耗过度规则导致死亡就结束回合，所以只能有一方死亡
        if (!isTargetOverCostSpAndDead && !isSelfOverCostSpAndDead)
        {
            // The rule blocks below match disjoint kind pairs, so at most one of them acts per
            // round, and two defence orders match none and change nothing.
            var orderType1 = order1.orderType;
            var orderType2 = order2.orderType;
            // 双方攻击则不需要判断蓄力和攻击的规则
            if (_IsAttackOrder(orderType1) && _IsAttackOrder(orderType2))
            {
                _AttackSuccess(order1);
                _AttackSuccess(order2);
            }

            // 攻击、魔法弹和蓄力时，蓄力会被攻击打断
            _CheckOneAttackOneCharge(order1, order2);
            _CheckOneAttackOneCharge(order2, order1);

            // 攻击、魔法弹与格挡、立场，如果属性一致时，攻击无效，属性不一致时，防守无效
            _CheckOneAttackOneDefence(order1, order2);
            _CheckOneAttackOneDefence(order2, order1);

            // 格挡、立场与蓄力时，格挡、立场无效，蓄力成功
            _CheckOneDefenceOneCharge(order1, order2);
            _CheckOneDefenceOneCharge(order2, order1);


            // Both charges succeed, and RecoverSp caps each gain at the unit's MaxSp.
            if (orderType1 == TestOrder.OrderType.Charge && orderType2 == TestOrder.OrderType.Charge)
            {
                _ChargeSuccess(order1);
                _ChargeSuccess(order2);
            }
        }

        // Death is only logged; nothing here stops later rounds.
        _CheckDead(order1);
        _CheckDead(order2);

        // Cleared before the listener runs, so a round started from inside the callback begins
        // with an empty buffer.
        m_OrderList.Clear();
        m_ProcessOrderFinish();
    }

    void _CheckDead(TestOrder order)
    {
        var starter = order.GetStarter() as TestUnit;
        var attribute = starter.GetAttribute() as TestBattleAttribute;
        var isDead = attribute.GetHp() <= 0;
        if (isDead)
        {
            Debug.Log(starter.name + "阵亡了");
        }
    }


    void _CheckOneAttackOneCharge(TestOrder order1, TestOrder order2)
    {
        if (_IsAttackOrder(order1.orderType) && order2.orderType == TestOrder.OrderType.Charge)
        {
            _AttackSuccess(order1);
            _ChargeFailure(order2);
        }
    }

    void _CheckOneAttackOneDefence(TestOrder order1, TestOrder order2)
    {
        if (_IsAttackOrder(order1.orderType) && _IsDefenceOrder(order2.orderType))
        {
            // Matching kinds block, as with MagicAttack against MagicDefence; Attack against
            // MagicDefence, or MagicAttack against Defence, gets through.
            if ((order1.orderType == TestOrder.OrderType.Attack && order2.orderType == TestOrder.OrderType.Defence)
                || (order1.orderType == TestOrder.OrderType.MagicAttack && order2.orderType == TestOrder.OrderType.MagicDefence))
            {
                _AttackFailure(order1);
                _DefenceSuccess(order2);
            }
            else
            {
                _AttackSuccess(order1);
                _DefenceFailure(order2);
            }
        }
    }

    void _CheckOneDefenceOneCharge(TestOrder order1, TestOrder order2)
    {
        if (_IsDefenceOrder(order1.orderType) && order2.orderType == TestOrder.OrderType.Charge)
        {
            _DefenceFailure(order1);
            _ChargeSuccess(order2);
        }
    }

    bool _IsAttackOverSpAndDead(TestOrder order)
    {
        var starter = order.GetStarter() as TestUnit;
        var attribute = starter.GetAttribute() as TestBattleAttribute;
        var isOverCostSp = attribute.GetSp() == 0 && _IsAttackOrder(order.orderType);
        if (isOverCostSp)
        {
            attribute.LoseHp(1);
            Debug.Log(starter.name + "气力消耗过度，损失1点生命");
        }
        return attribute.GetHp() <= 0;
    }

    /// <summary>
    /// Spends 1 of the starter's Sp through CostSp, which skips the cost at 0 Sp, and removes 1 Hp
    /// from the target. It needs an attack order, because other kinds have no target.
    /// </summary>
    void _AttackSuccess(TestOrder attackOrder)
    {
        var starter = attackOrder.GetStarter() as TestUnit;
        var targert = attackOrder.GetTarget() as TestUnit;
        var starterAttribute = starter.GetAttribute() as TestBattleAttribute;
        var targetAttribute = targert.GetAttribute() as TestBattleAttribute;
        starterAttribute.CostSp(1);
        targetAttribute.LoseHp(1);
        var skillName = attackOrder.orderType == TestOrder.OrderType.Attack ? "挥拳" : "魔法弹";
        Debug.Log(starter.name + "对" + targert.name + "使用" + skillName + "造成1点伤害");
    }

    /// <summary>
    /// A blocked attack still costs its attacker 1 Sp but deals no damage.
    /// </summary>
    void _AttackFailure(TestOrder attackOrder)
    {
        var starter = attackOrder.GetStarter() as TestUnit;
        var targert = attackOrder.GetTarget() as TestUnit;
        var starterAttribute = starter.GetAttribute() as TestBattleAttribute;
        var targetAttribute = targert.GetAttribute() as TestBattleAttribute;
        starterAttribute.CostSp(1);
        var skillName = attackOrder.orderType == TestOrder.OrderType.Attack ? "挥拳" : "魔法弹";
        Debug.Log(starter.name + "对" + targert.name + "使用" + skillName + "但没有效果");
    }

    /// <summary>
    /// Charging at full Sp changes nothing, because RecoverSp returns early, but success is still
    /// logged.
    /// </summary>
    void _ChargeSuccess(TestOrder chargeOrder)
    {
        var starter = chargeOrder.GetStarter() as TestUnit;
        var attribute = starter.GetAttribute() as TestBattleAttribute;
        attribute.RecoverSp(1);
        Debug.Log(starter.name + "蓄力成功");
    }

    void _ChargeFailure(TestOrder chargeOrder)
    {
        var starter = chargeOrder.GetStarter() as TestUnit;
        Debug.Log(starter.name + "蓄力失败");
    }

    /// <summary>
    /// Defence outcomes only log; the actual blocking comes from _CheckOneAttackOneDefence calling
    /// _AttackFailure instead of _AttackSuccess.
    /// </summary>
    void _DefenceSuccess(TestOrder defenceOrder)
    {
        var starter = defenceOrder.GetStarter() as TestUnit;
        var orderType = defenceOrder.orderType;
        var orderName = orderType == TestOrder.OrderType.Defence ? "格挡" : "立场";
        Debug.Log(starter.name + "使用" + orderName + "保护了自己");
    }

    void _DefenceFailure(TestOrder defenceOrder)
    {
        var starter = defenceOrder.GetStarter() as TestUnit;
        var orderType = defenceOrder.orderType;
        var orderName = orderType == TestOrder.OrderType.Defence ? "格挡" : "立场";
        Debug.Log(starter.name + "使用" + orderName + "但没有效果");
    }

    bool _IsAttackOrder(TestOrder.OrderType orderType)
    {
        return orderType == TestOrder.OrderType.Attack || orderType == TestOrder.OrderType.MagicAttack;
    }

    bool _IsDefenceOrder(TestOrder.OrderType orderType)
    {
        return orderType == TestOrder.OrderType.Defence || orderType == TestOrder.OrderType.MagicDefence;
    }
}
