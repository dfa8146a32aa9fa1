/*
 * Scene module that loads "LevelTest1", opts into the rolling message, fakes resource preloading
 * with a one-second wait, and activates LogicTestHUD1 when loading ends.
 */
using Libra.Runtime.MVC;
using System.Collections;
using UnityEngine;

public class LogicLevelTest1 : LogicLevelTestBase
{
    protected override void OnCreate(params object[] args)
    {
        base.OnCreate(args);

        base.LoadLevel("LevelTest1");
  }

    protected override bool IsNeedLaunchRollingMsg()
    {
        return true;
    }

    protected override void OnPreloadResource()
    {
        ((MonoBehaviour)TestRoot.GetInstance()).StartCoroutine(StartToWait());
    }

    protected override void OnLevelLoadFinish()
    {
        base.OnLevelLoadFinish();

        TestRoot.GetInstance().ActiveModule(new LogicTestHUD1());
    }

    private IEnumerator StartToWait()
    {
        // WaitForSeconds follows scaled time, so a timeScale of zero would stall the flag.
        yield return new WaitForSeconds(1.0f);
        // Setting isPreloadResource is what marks preloading as done for the base module.
        isPreloadResource = true;
    }
}
