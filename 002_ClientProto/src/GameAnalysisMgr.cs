/// <summary>
/// 数据统计：游戏事件经友盟上报。
/// </summary>
public class GameAnalysisMgr : SingletonBase<GameAnalysisMgr>
{
    /// <summary>
    /// 首日登录
    /// </summary>
    public readonly string FIRST_DAY_LOGIN = "first_day_login";

    /// <summary>
    /// 次日登录
    /// </summary>
    public readonly string SECOND_DAY_LOGIN = "second_day_login";

    private bool _isSetUp = false;

    /// <summary>
    /// Called once Umeng has its app key and channel; events before it are not sent.
    /// </summary>
    public void SetUp()
    {
        _isSetUp = true;
    }

    public void AddAnalysis(string eventId)
    {
        if (_isSetUp)
        {
            Umeng.Analytics.Event(eventId);
        }
    }
}
