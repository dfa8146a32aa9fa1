/// <summary>
/// 登录事件
/// </summary>
public class LoginEvent : BaseEvent
{
    /// <summary>
    /// 登录测试服成功
    /// </summary>
    public const string LOGIN_SUCCESS_TESTSERVER = "loginSuccess_TestServer";

    /// <summary>
    /// 登录游戏服成功
    /// </summary>
    public const string LOGIN_SUCCESS_TOWNSERVER = "loginSuccess_TownServer";

    /// <summary>
    /// Event names raised on login.
    /// </summary>
    public LoginEvent(string type, object eventObj)
        : base(type, eventObj)
    {
    }

}
