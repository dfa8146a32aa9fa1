/*
 * Base for the test scene modules, bound to the TestRoot singleton; it launches the rolling
 * message after a level loads and closes it on destroy, but only for subclasses that opt in.
 */
using Libra.Runtime.MVC;
using Libra.Runtime.MVC.General;

public class LogicLevelTestBase : LIBUnitySceneModule
{
    public LogicLevelTestBase() : base(TestRoot.GetInstance())
    {
    }

    protected override void OnLevelLoadFinish()
    {
        base.OnLevelLoadFinish();
        if (IsNeedLaunchRollingMsg())
        {
            TestRoot.GetInstance().rollingMsg.Launch();
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (IsNeedLaunchRollingMsg())
        {
            TestRoot.GetInstance().rollingMsg.Close();
        }
    }

    /// <summary>
    /// Consulted both after loading and on destroy, so an override should return the same value
    /// each time, or a launched message may not be closed.
    /// </summary>
    protected virtual bool IsNeedLaunchRollingMsg()
    {
        return false;
    }
}
