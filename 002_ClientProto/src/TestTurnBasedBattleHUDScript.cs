/*
 * Holds the battle screen widgets: a TestUIAttribute panel each for the player and the computer, a
 * turn label and five order buttons. It exposes write-only hooks for the buttons and Refresh
 * methods that forward values to the panels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class TestTurnBasedBattleHUDScript : MonoBehaviour
{
    [SerializeField]
    TestUIAttribute m_PlayerAttribute;

    [SerializeField]
    TestUIAttribute m_ComAttribute;

    [SerializeField]
    Text m_TxtTurn;

    [SerializeField]
    Button m_BntAttack;

    [SerializeField]
    Button m_BntMagicAttack;

    [SerializeField]
    Button m_BntCharge;

    [SerializeField]
    Button m_BntDefence;

    [SerializeField]
    Button m_BntMagicDefence;

    /// <summary>
    /// Each assignment adds another click listener rather than replacing the previous one, so
    /// assigning twice makes one tap run both callbacks; there is no getter.
    /// </summary>
    public UnityAction onTapAttack { set { m_BntAttack.onClick.AddListener(value); } }

    public UnityAction onTapMagicAttack { set { m_BntMagicAttack.onClick.AddListener(value); } }

    public UnityAction onTapCharge { set { m_BntCharge.onClick.AddListener(value); } }

    public UnityAction onTapDefence { set { m_BntDefence.onClick.AddListener(value); } }

    public UnityAction onTapMagicDefence { set { m_BntMagicDefence.onClick.AddListener(value); } }

    public void RefreshTurn(int turn)
    {
        // The label wraps the turn number, so turn 3 shows as 第3回合.
        m_TxtTurn.text = "第" + turn + "回合";
    }
    public void RefreshPlayerHp(int hp, int maxhp)
    {
        m_PlayerAttribute.SetHp(hp, maxhp);
    }

    public void RefreshPlayerSp(int sp, int maxsp)
    {
        m_PlayerAttribute.SetSp(sp, maxsp);
    }

    public void RefreshComHp(int hp, int maxhp)
    {
        m_ComAttribute.SetHp(hp, maxhp);
    }

    public void RefreshComSp(int sp, int maxsp)
    {
        m_ComAttribute.SetSp(sp, maxsp);
    }
}
