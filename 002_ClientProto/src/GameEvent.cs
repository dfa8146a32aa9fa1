/// <summary>
/// Event type with string constants for notifications about items, pictures, MoleDou, unchecked
/// rewards and the scene panel; the constructor passes type and payload to BaseEvent.
/// </summary>
public class GameEvent : BaseEvent
{
    public GameEvent(string type, object eventObj)
        : base(type, eventObj)
    {
    }

    //获取所有收集列表
    public const string NOTIFY_All_ITEMS_INFO = "notifyAllItemsInfo";

    //获取所有图片
    public const string NOTIFY_ALL_PICTURE = "notifyAllPicture";

    //收集到了魔豆
    public const string NOTIFY_COLLET_MOLEDOU = "notifyColletMoleDou";

    //未收取的奖励
    public const string NOTIFY_NOCHECKREWARD = "notifyNoCheckReward";

    public const string SCENEPANEL_SHOW= "scenePanelShow";
    public const string SCENEPANEL_HIDE = "scenePanelHide";
}
