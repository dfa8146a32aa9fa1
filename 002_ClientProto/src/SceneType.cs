/// <summary>
/// 主体场景：PixelRoot.GotoScene 按此切换主循环模块。
/// </summary>
public enum SceneType
{
    Login,
    Town,
    Home,
}
