/// <summary>
/// 资源路径：各类资源在 Resources 下的路径。
/// </summary>
public class AssetPathUtil
{
    /// <summary>
    /// 界面，如 "UI/LoginPanel"
    /// </summary>
    public static string GetUI(string name)
    {
        return "UI/" + name;
    }

    /// <summary>
    /// 模型，如 "Model/Actor/1001"
    /// </summary>
    public static string GetModel(string name)
    {
        return "Model/" + name;
    }

    /// <summary>
    /// 音频，SoundConfig 的 SoundResID
    /// </summary>
    public static string GetSound(string name)
    {
        return "Sound/" + name;
    }

    /// <summary>
    /// 图片底图（TextureInfo），如 "PixelPic/1"
    /// </summary>
    public static string GetPixelPic(int typeID)
    {
        return "PixelPic/" + typeID;
    }

    /// <summary>
    /// 图片数字图（TextureInfo），如 "PixelNumPic/1"
    /// </summary>
    public static string GetPixelNumPic(int typeID)
    {
        return "PixelNumPic/" + typeID;
    }

    /// <summary>
    /// 新手引导界面，如 "UI/Tutorial/TutorialMask"
    /// </summary>
    public static string GetTutorialPath(string name)
    {
        return "UI/Tutorial/" + name;
    }
}
