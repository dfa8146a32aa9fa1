/*
 * Scene module that loads "LevelTest2" and activates LogicTestHUD2 after loading, without a
 * rolling message.
 */
using Libra.Runtime.MVC;
using UnityEngine;

public class LogicLevelTest2 : LogicLevelTestBase
{
    protected override void OnCreate(params object[] args)
    {
        base.OnCreate(args);

        base.LoadLevel("LevelTest2");
    }

    protected override void OnLevelLoadFinish()
    {
        base.OnLevelLoadFinish();

        TestRoot.GetInstance().ActiveModule(new LogicTestHUD2());
    }
}
