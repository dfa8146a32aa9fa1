/// <summary>
/// MessagePanel 的背景。MessageBgType_1、MessageBgType_2 是拉姆状态消息用的两种，分别显示为绿色和粉色背景。
/// </summary>
public enum MessageBgType
{
    Green,
    Yellow,
    Pink,
    MessageBgType_1 = Green,
    MessageBgType_2 = Pink,
}
