/*
 * Holds a battle unit's Hp, MaxHp, Sp and MaxSp in four byte-keyed slots of LIBBattleAttribute,
 * and TestUnit builds one for each unit. The constructor seeds every base value from hp and sp and
 * sets an Sp offset of sp. After that, Hp and Sp change only through offset increments.
 */
using Libra.Battle;
using Libra.Collections;
using UnityEngine;

public class TestBattleAttribute : LIBBattleAttribute
{
    const byte k_Hp = 0;
    const byte k_MaxHp = 1;
    const byte k_Sp = 2;
    const byte k_MaxSp = 3;

    public TestBattleAttribute(int hp, int sp)
    {
        SetBaseValue(k_Hp, hp);
        SetBaseValue(k_MaxHp, hp);
        SetBaseValue(k_Sp, sp);
        SetBaseValue(k_MaxSp, sp);

        SetOffsetValue(k_Sp, sp);
    }

    public void LoseHp(int value)
    {
        SetOffsetValueInc(k_Hp, value);
    }

    public void CostSp(int value)
    {
        // Only the current Sp is checked, and value is not clamped before it is passed on.
        if (GetSp() > 0)
        {
            SetOffsetValueInc(k_Sp, value);
        }
    }

    public void RecoverSp(int value)
    {
        if (GetSp() < GetMaxSp())
        {
            // The increment is negated relative to CostSp and limited to the room left: max 10,
            // current 8 and value 5 give -min(5, 2) = -2.
            SetOffsetValueInc(k_Sp, -Mathf.Min(value, GetMaxSp() - GetSp()));
        }
    }

    public int GetHp()
    {
        return GetValue(k_Hp);
    }

    public int GetMaxHp()
    {
        return GetValue(k_MaxHp);
    }

    public int GetSp()
    {
        return GetValue(k_Sp);
    }

    public int GetMaxSp()
    {
        return GetValue(k_MaxSp);
    }
}
