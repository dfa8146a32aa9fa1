/// <summary>
/// 登录方式：游客（设备号）、账号（GarvoBex 账号登录后带 session）、不校验 session 直接用设备号登录。
/// </summary>
public enum LoginType
{
    None,
    Guest,
    GarvoBex,
    NoSession,
}
