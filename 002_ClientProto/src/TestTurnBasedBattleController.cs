/*
 * Runs a turn-based battle between a player unit and a computer unit. Each HUD button queues the
 * player's order of that kind, a weighted roll based on both units' Sp picks the computer's order,
 * and the singleton TestTurnBasedBattleLogic resolves the round. The logic then calls back
 * _RefreshGraphics, which advances the turn counter and copies both units' Hp and Sp into the HUD.
 * Start must run before any button press, because it creates the units and registers the callback.
 */
using Libra.Collections;
using UnityEngine;

public class TestTurnBasedBattleController : MonoBehaviour {

    TestTurnBasedBattleHUDScript m_HUDScript;

    TestUnit m_UnitPlayer;
    TestUnit m_UnitCom;

    /// <summary>
    /// Counts _RefreshGraphics calls, so the call in Start shows turn 1 and each resolved round
    /// adds one.
    /// </summary>
    int m_Turn;

    void Start()
    {
        m_UnitPlayer = new TestUnit("玩家");
        m_UnitCom = new TestUnit("电脑");

        m_HUDScript = GetComponent<TestTurnBasedBattleHUDScript>();
        m_HUDScript.onTapAttack = () => {
            _DoBattle(TestOrder.OrderType.Attack);
        };
        m_HUDScript.onTapMagicAttack = () => {
            _DoBattle(TestOrder.OrderType.MagicAttack);
        };
        m_HUDScript.onTapCharge = () => {
            _DoBattle(TestOrder.OrderType.Charge);
        };
        m_HUDScript.onTapDefence = () => {
            _DoBattle(TestOrder.OrderType.Defence);
        };
        m_HUDScript.onTapMagicDefence = () => {
            _DoBattle(TestOrder.OrderType.MagicDefence);
        };

        // Registered before any round can run, because the logic invokes the listener without a
        // null check at the end of every round.
        TestTurnBasedBattleLogic.GetInstance().SetListener(_RefreshGraphics);
        _RefreshGraphics();
    }

    void _RefreshGraphics()
    {
        m_Turn ++;
        // The as casts rely on TestUnit always installing a TestBattleAttribute; any other
        // attribute type would give null here.
        var playerAttribute = m_UnitPlayer.GetAttribute() as TestBattleAttribute;
        var comAttribute = m_UnitCom.GetAttribute() as TestBattleAttribute;
        m_HUDScript.RefreshPlayerHp(playerAttribute.GetHp(), playerAttribute.GetMaxHp());
        m_HUDScript.RefreshPlayerSp(playerAttribute.GetSp(), playerAttribute.GetMaxSp());
        m_HUDScript.RefreshComHp(comAttribute.GetHp(), comAttribute.GetMaxHp());
        m_HUDScript.RefreshComSp(comAttribute.GetSp(), comAttribute.GetMaxSp());
        m_HUDScript.RefreshTurn(m_Turn);
        Debug.Log("第" + m_Turn + "回合");
    }



    /// <summary>
    /// The player's order must be pushed first: the processor pops a stack, so the logic reads it as
    /// index 1.
    /// </summary>
    void _DoBattle(TestOrder.OrderType playerOrder)
    {
        _PushOrder(playerOrder, m_UnitPlayer, m_UnitCom);

        var playerAttribute = m_UnitPlayer.GetAttribute() as TestBattleAttribute;
        var comAttribute = m_UnitCom.GetAttribute() as TestBattleAttribute;

        // The rolled index picks the computer's order in the switch below, 0 to 4 in OrderType
        // order. The first table's weights total 120 and the other two total 100.
        WeightRandom wr = null;
        // 如果电脑行动力还有，则可能会出现主动攻击的几率
        if (comAttribute.GetSp() > 0)
        {
            wr = WeightRandom.Random(
                new int[5]
                {
                    30, //攻击
                    30, //魔法弹
                    20, //蓄力
                    20, //格挡
                    20  //立场
                });
        }
        else
        {
            // 如果玩家行动力还有，则将80%的机率用于格挡和立场
            if (playerAttribute.GetSp() > 0)
            {
                // Both attack weights are zero whenever the computer's Sp is 0, so the computer
                // never triggers the logic's rule that an attack at 0 Sp costs 1 Hp.
                wr = WeightRandom.Random(
                new int[5]
                {
                    0,  //攻击
                    0,  //魔法弹
                    20, //蓄力
                    40, //格挡
                    40  //立场
                });
            }
            else // 如果玩家行动力为0，则就蓄力
            {
                wr = WeightRandom.Random(
                new int[5]
                {
                    0,  //攻击
                    0,  //魔法弹
                    100, //蓄力
                    0,  //格挡
                    0   //立场
                });
            }
        }

        // Every table has five weights matching these five cases, so changing a table's length or
        // order changes which order the computer gets.
        switch(wr.GetIndex())
        {
            case 0: _PushOrder(TestOrder.OrderType.Attack, m_UnitCom, m_UnitPlayer); break;
            case 1: _PushOrder(TestOrder.OrderType.MagicAttack, m_UnitCom, m_UnitPlayer); break;
            case 2: _PushOrder(TestOrder.OrderType.Charge, m_UnitCom, null); break;
            case 3: _PushOrder(TestOrder.OrderType.Defence, m_UnitCom, null); break;
            case 4: _PushOrder(TestOrder.OrderType.MagicDefence, m_UnitCom, null); break;
        }
        
        // Runs only after both orders are pushed, so the logic resolves them as one pair.
        TestTurnBasedBattleLogic.GetInstance().UpdateLogic();
    }

    /// <summary>
    /// Maps an order kind to its TestOrder factory and pushes the result to the logic. For Charge,
    /// Defence and MagicDefence the defencer is dropped, so the player's non-attack orders carry no
    /// target even though _DoBattle passes the computer unit.
    /// </summary>
    void _PushOrder(TestOrder.OrderType orderType, TestUnit attackter, TestUnit defencer)
    {
        switch(orderType)
        {
            case TestOrder.OrderType.Attack:
                TestTurnBasedBattleLogic.GetInstance().PushBattleOrder(TestOrder.CreateAttack(attackter, defencer));
                break;
            case TestOrder.OrderType.MagicAttack:
                TestTurnBasedBattleLogic.GetInstance().PushBattleOrder(TestOrder.CreateMagicAttack(attackter, defencer));
                break;
            case TestOrder.OrderType.Charge:
                TestTurnBasedBattleLogic.GetInstance().PushBattleOrder(TestOrder.CreateCharge(attackter));
                break;
            case TestOrder.OrderType.Defence:
                TestTurnBasedBattleLogic.GetInstance().PushBattleOrder(TestOrder.CreateDefence(attackter));
                break;
            case TestOrder.OrderType.MagicDefence:
                TestTurnBasedBattleLogic.GetInstance().PushBattleOrder(TestOrder.CreateMagicDefence(attackter));
                break;
        }
    }
}
