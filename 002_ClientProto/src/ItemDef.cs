using System.Xml;

/// <summary>
/// 物品定义：Item.xml 的一个节点。
/// </summary>
public class ItemDef
{
    public int ID;
    /// <summary>
    /// ItemType 的值
    /// </summary>
    public int ItemType;
    /// <summary>
    /// 图标名
    /// </summary>
    public string Icon;

    public ItemDef(XmlElement el)
    {
        ID = int.Parse(el.GetAttribute("ID"));
        ItemType = int.Parse(el.GetAttribute("ItemType"));
        Icon = el.GetAttribute("Icon");
    }
}
