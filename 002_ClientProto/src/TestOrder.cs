/*
 * Represents one battle order tagged with one of five kinds, built only through static factories
 * that all go through _CreateOrder. Attack kinds carry a starter and a target. Charge, Defence and
 * MagicDefence carry only a starter, and the battle logic relies on this split when it reads
 * GetTarget for attacks.
 */
using Libra.Battle;
using UnityEngine;

public class TestOrder : LIBBattleOrder
{
    public enum OrderType
    {
        Attack,
        MagicAttack,
        Charge,
        Defence,
        MagicDefence,
    }

    OrderType m_OrderType;

    public OrderType orderType { get { return m_OrderType; } }

    /// <summary>
    /// Private, so every order comes from a factory and always has its kind set.
    /// </summary>
    private TestOrder() { }

    public static TestOrder CreateAttack(TestUnit attacker, TestUnit defencer)
    {
        return _CreateOrder(OrderType.Attack, attacker, defencer);
    }

    public static TestOrder CreateMagicAttack(TestUnit attacker, TestUnit defencer)
    {
        return _CreateOrder(OrderType.MagicAttack, attacker, defencer);
    }

    public static TestOrder CreateCharge(TestUnit user)
    {
        return _CreateOrder(OrderType.Charge, user, null);
    }

    public static TestOrder CreateDefence(TestUnit user)
    {
        return _CreateOrder(OrderType.Defence, user, null);
    }

    public static TestOrder CreateMagicDefence(TestUnit user)
    {
        return _CreateOrder(OrderType.MagicDefence, user, null);
    }

    static TestOrder _CreateOrder(OrderType orderType, TestUnit starter,  TestUnit target)
    {
        var order = new TestOrder();
        order.m_OrderType = orderType;
        // Null starters or targets are skipped rather than added, so self-only kinds end up with
        // no target.
        if (starter != null)
        {
            order.AddStarter(starter);
        }
        if (target != null)
        {
            order.AddTarget(target);
        }
        return order;
    }
}
