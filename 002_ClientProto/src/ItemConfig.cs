using System.Collections.Generic;
using System.Xml;

/// <summary>
/// 物品表（Item.xml），按 ID 查询；稀有和特产物品另按表中顺序列出，供图鉴使用。
/// </summary>
public class ItemConfig
{
    private static Dictionary<int, ItemDef> _dictionary;

    public static List<ItemDef> rareList;
    public static List<ItemDef> specialtyList;

    /// <summary>
    /// The tables are always recreated. A repeated ID throws.
    /// </summary>
    public static void Parse(XmlNode node)
    {
        _dictionary = new Dictionary<int, ItemDef>();
        rareList = new List<ItemDef>();
        specialtyList = new List<ItemDef>();

        foreach (XmlElement item in node.ChildNodes)
        {
            ItemDef def = new ItemDef(item);
            _dictionary.Add(def.ID, def);

            if (def.ItemType == (int)ItemType.Rare)
            {
                rareList.Add(def);
            }
            else if (def.ItemType == (int)ItemType.Specialty)
            {
                specialtyList.Add(def);
            }
        }
    }

    /// <summary>
    /// Null for an unknown id.
    /// </summary>
    public static ItemDef GetDef(int id)
    {
        ItemDef def;
        _dictionary.TryGetValue(id, out def);
        return def;
    }
}
