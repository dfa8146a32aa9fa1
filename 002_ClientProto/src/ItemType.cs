/// <summary>
/// 物品类型，ItemDef.ItemType 的值
/// </summary>
public enum ItemType
{
    Food = 1,       // 食物
    Blessing = 2,   // 祝福
    Prop = 3,       // 道具（炸弹、填色）
    Specialty = 4,  // 特产
    Rare = 5,       // 稀有
    Money = 6,      // 魔豆
}
