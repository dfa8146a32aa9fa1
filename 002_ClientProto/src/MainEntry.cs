using System;
using System.Collections.Generic;
using System.Xml;
using cn.sharesdk.unity3d;
using UnityEngine;

/// <summary>
/// 游戏入口：挂在 Main 场景上，常驻。启动时依次载入语言、表、模型和 SDK，再建 PixelRoot 并显示 UI 舞台；
/// 之后每帧驱动 StageManager，并为不是 MonoBehaviour 的对象跑协程。
/// </summary>
public class MainEntry : MonoBehaviour
{
    public static MainEntry Instance;

    /// <summary>
    /// 界面相机，UI 舞台的画布用它来画
    /// </summary>
    public Camera uiCamera;

    /// <summary>
    /// 分享截图存放的文件夹
    /// </summary>
    public string screenshotFolder = "/mnt/sdcard/DCIM/Camera";

    /// <summary>
    /// Each action with the frame it was queued in.
    /// </summary>
    private List<KeyValuePair<int, Action>> _nextFrameActions = new List<KeyValuePair<int, Action>>();

    /// <summary>
    /// Runs the action in MainEntry's Update of a later frame, never in the frame it is queued in.
    /// </summary>
    public static void RunInNextFrame(Action action)
    {
        Instance._nextFrameActions.Add(new KeyValuePair<int, Action>(Time.frameCount, action));
    }

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// The order matters: the texts before anything shows them, the tables before the models and
    /// sounds that read them, and the stage last. The language is the system's; both text tables
    /// fall back to English.
    /// </summary>
    void Start()
    {
        // 语言
        InitialText.SetLanguage(Application.systemLanguage);
        InitialText.Init();
        LanguageConfig.SetLanguage(Application.systemLanguage);
        new LanguageConfig().Parse(LoadBytes("Language"));

        // 表
        new SoundConfig().Parse(LoadBytes("Sound"));
        new UnitConfig().Parse(LoadBytes("Unit"));
        new PostcardConfig().Parse(LoadBytes("Postcard"));
        new PixelPicConfig().Parse(LoadBytes("PixelPic"));
        ItemConfig.Parse(LoadXml("Item"));
        NameConfig.Parse(LoadXml("Name"));

        // 图片：PixelUtil 的图片存档在表之后载入（需要 PixelPicConfig 的图片列表）
        PixelUtil.LoadProfile();
        foreach (int id in PixelPicConfig.GetIDList())
        {
            PixelUtil.LoadBasePixel(id);
        }
        foreach (PixelProfile profile in PixelUtil.PixelProfileList)
        {
            PixelUtil.LoadLocalPixel(profile.id);
        }

        // 模型：设置先于声音，声音播放时读设置
        SettingModel.Ins.Init();
        GameSoundManager.Ins.Init();
        // 登录在先：用户模型听它的登录成功
        LoginModel.Ins.Init();
        UserModel.Ins.Init();
        // GameModel reads the user id that UserModel sets
        GameModel.Ins.Init();
        MoleModel.Ins.Init();

        // SDK
        SDKManager.SetupBugly();
        SDKManager.SetupUmeng(null);
        SDKAndroidCallBack.Setup();
        ShareSDKTool.Ins.Init(GetComponent<ShareSDK>(), screenshotFolder);

        new GameObject("PixelRoot").AddComponent<PixelRoot>();

        // The loading spinner goes on the UI stage's top layer, which exists once the stage has
        // loaded.
        StageManager.Setup();
        StageManager.ShowAndCallBack(EnumStageType.UI, LoadingManager.Setup);
    }

    void Update()
    {
        // Actions queued during this loop carry this frame and wait for the next one.
        while (_nextFrameActions.Count > 0 && _nextFrameActions[0].Key < Time.frameCount)
        {
            Action action = _nextFrameActions[0].Value;
            _nextFrameActions.RemoveAt(0);
            action();
        }

        // What the servers sent is handed to its listeners here, on the main thread.
        LoginSocketManager.Update();
        SocketProtobufManager.Update();

        StageManager.Update();
    }

    void FixedUpdate()
    {
        StageManager.FixedUpdate();
    }

    /// <summary>
    /// 二进制表，Resources/Config 下
    /// </summary>
    private static byte[] LoadBytes(string name)
    {
        return Resources.Load<TextAsset>("Config/" + name).bytes;
    }

    /// <summary>
    /// XML 表的根节点，Resources/Config 下
    /// </summary>
    private static XmlNode LoadXml(string name)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(Resources.Load<TextAsset>("Config/" + name).text);
        return doc.DocumentElement;
    }
}
