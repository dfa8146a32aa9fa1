/*
 * Battle unit with a display name and its own TestBattleAttribute, created with 10 Hp and 10 Sp.
 */
using Libra.Battle;
using UnityEngine;

public class TestUnit : LIBBattleUnit
{
    string m_Name;
    public TestUnit(string name)
    {
        m_Name = name;
        SetAttribute(new TestBattleAttribute(10, 10));
    }

    public string name { get { return m_Name; } }
}
