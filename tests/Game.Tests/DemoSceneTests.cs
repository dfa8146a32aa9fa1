using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>D3 and D11 through their scene views, driven as the Player drives them.</summary>
public class DemoSceneTests : EngineTest
{
    static string TextOf(string path) { return GameObject.Find(path).GetComponent<Text>().text; }

    static int IndexOf(string part)
    {
        lock (Debug.Lines) return Debug.Lines.FindIndex(l => l.Contains(part));
    }

    static void Click(string path)
    {
        Assert.True(UIActions.Click(GameObject.Find(path)));
        EngineLoop.Step();
    }

    [Fact]
    public void DuelRoundsFollowTheRules()
    {
        StartScene("TurnBasedBattle");
        Assert.Equal("第1回合", TextOf("/Canvas/Turn"));
        Assert.Equal("10/10", TextOf("/Canvas/Player/Hp"));

        // Both start at 0 sp, so the computer charges: the player's 0-sp attack costs the player
        // 1 hp and beats the charge.
        Click("/Canvas/Attack");
        Assert.Equal("9/10", TextOf("/Canvas/Player/Hp"));
        Assert.Equal("9/10", TextOf("/Canvas/Com/Hp"));
        Assert.Equal("第2回合", TextOf("/Canvas/Turn"));
        // The player's order is resolved (and logged) first.
        Assert.True(IndexOf("玩家对电脑使用挥拳") < IndexOf("电脑蓄力失败"));

        Click("/Canvas/Charge");
        Assert.Equal("1/10", TextOf("/Canvas/Player/Sp"));
        Assert.Equal("1/10", TextOf("/Canvas/Com/Sp"));

        // The computer now draws over its whole table (total 120); pick a draw in the block's
        // range 80..99: a block of the same kind stops the attack, which still costs 1 sp.
        for (int seed = 0; ; seed++)
        {
            Random.InitState(seed);
            int v = Random.Range(0, 120);
            if (v >= 80 && v < 100) { Random.InitState(seed); break; }
        }
        Click("/Canvas/Attack");
        Assert.True(Logged("电脑使用格挡保护了自己"));
        Assert.Equal("9/10", TextOf("/Canvas/Com/Hp"));
        Assert.Equal("0/10", TextOf("/Canvas/Player/Sp"));
        Assert.Equal("第4回合", TextOf("/Canvas/Turn"));
    }

    [Fact]
    public void ComputerCanChooseTheLastOrder()
    {
        // Magic defence (weights 100..119 of 120) was never drawn while the draw stopped at 100.
        StartScene("TurnBasedBattle");
        Click("/Canvas/Charge");
        for (int seed = 0; ; seed++)
        {
            Random.InitState(seed);
            if (Random.Range(0, 120) >= 100) { Random.InitState(seed); break; }
        }
        Click("/Canvas/Attack");
        Assert.True(Logged("电脑使用立场但没有效果"));
    }

    [Fact]
    public void CollectionTimingPrintsItsLines()
    {
        StartScene("CollectionTest");
        Assert.True(Logged("List-添加对象-操作耗时"));
        Assert.True(Logged("LinkedList-取对象-操作耗时"));
        Assert.True(Logged("HashSet"));
    }
}
