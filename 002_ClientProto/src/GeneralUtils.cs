using UnityEngine;

/// <summary>
/// 通用工具：字符串截取、随机玩家名、玩家名检查。
/// </summary>
public static class GeneralUtils
{
    /// <summary>
    /// The first length characters of str, or str itself when it is no longer.
    /// </summary>
    public static string SupString(string str, int length)
    {
        if (str.Length <= length)
        {
            return str;
        }
        return str.Substring(0, length);
    }

    /// <summary>
    /// One of NameConfig's first parts and one of its second parts, each a game text.
    /// </summary>
    public static string RandomPlayerName()
    {
        NameDef def = NameConfig.GetDef();
        string first = def.keyArr1[Random.Range(0, def.keyArr1.Length)];
        string second = def.keyArr2[Random.Range(0, def.keyArr2.Length)];
        return LanguageConfig.GetText(first) + LanguageConfig.GetText(second);
    }

    /// <summary>
    /// A name must hold more than blanks.
    /// </summary>
    public static bool CheckInputPlayerName(string name)
    {
        return !string.IsNullOrWhiteSpace(name);
    }
}
