/// <summary>
/// Names four atlas types and turns any type into a lowercase name with an "atlas_" prefix, e.g.
/// "Common" gives "atlas_common".
/// </summary>
public class AtlasType
{
    public static readonly string BATTLE_MODEL = "BattleModel";
    public static readonly string BATTLE_UI = "Battle";
    public static readonly string COMMON = "Common";
    public static readonly string ICON = "Icon";

    public static string GetAtlasABName(string type)
    {
        return "atlas_" + type.ToLower();
    }
}
