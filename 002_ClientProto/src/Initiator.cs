using UnityEngine;

/// <summary>
/// 启动设置：挂在 Main 场景上，服务器地址和调试开关。
/// </summary>
public class Initiator : MonoBehaviour
{
    public static Initiator instance;

    /// <summary>
    /// 跳过新手引导
    /// </summary>
    public static bool SkipTutorial = false;

    /// <summary>
    /// AB包功能是否开启
    /// </summary>
    public bool useAB = false;

    /// <summary>
    /// 使用本地表
    /// </summary>
    public bool localSheet = true;

    /// <summary>
    /// 登录用的账号（设备号）；空则用本机设备号
    /// </summary>
    public string loginAccount = string.Empty;

    /// <summary>
    /// 登录服 "ip:port"；空则连 serverIP 和 serverPort
    /// </summary>
    public string loginServerIp = string.Empty;

    public string serverIP = string.Empty;

    public int serverPort;

    /// <summary>
    /// 游戏服 "ip:port"；空则连登录服告知的地址
    /// </summary>
    public string gameServerIp = string.Empty;

    /// <summary>
    /// 账号登录（LoginModel.RequestLoginGarvoBex）的网址
    /// </summary>
    public string signInUrl = "https://test.account.example/UserIdentity/authenticate";

    void Awake()
    {
        instance = this;
    }
}
