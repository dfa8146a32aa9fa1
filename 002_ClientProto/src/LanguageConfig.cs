/*
 * Loads localized strings from a compressed binary table and looks them up by id. SetLanguage has
 * to run before Parse, because Parse stores only the current language's column plus English as a
 * fallback. Both are kept in a static dictionary keyed by language name. GetText reads the current
 * language and falls back to English when the entry is empty, or to the id itself when the id is
 * unknown. The params overload fills numbered placeholders with integers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LanguageConfig : BaseBinaryConfig
{
    public const string LANG_CHN = "Chinese";
    public const string LANG_GBR = "English";
    public const string LANG_RUS = "Russian";
    public const string LANG_TL  = "Thailand";
    public const string LANG_VIE = "Vietnam";
    public const string LANG_KOR = "Korea";
    public const string LANG_JPN = "Japan";
    public const string LANG_TUR = "Turkish";

    public const string LANG_MAS = "Malaysia";
    public const string LANG_INA = "Indonesia";
    public const string LANG_PH  = "Philippines";
    public const string LANG_HKG = "HongKong";
    public const string LANG_GER = "Germany";
    public const string LANG_FRA = "France";
    public const string LANG_POR = "Portugal";
    public const string LANG_ESP = "Spain";
    public const string LANG_ITA = "Italian";

    /// <summary>
    /// English is used until SetLanguage picks another language.
    /// </summary>
    private static string k_CurrentLanguage = LANG_GBR;

    // Dictionary<string, Dictionary<string, string>>
    // LANG, Dictionary<KEY_HASH, STRING>
    private static Dictionary<string, Dictionary<string, string>> _defDic = new Dictionary<string, Dictionary<string, string>>();

    private static Dictionary<string, int> fd;

    public string Key { get; set; }              // key
    public string Chinese { get; set; }          // 汉语

    // 根据系统语言加载指定的语言设置
    public static void SetLanguage(SystemLanguage systemLanguage)
    {
        // Simplified and generic Chinese both map to LANG_CHN, and Traditional maps to LANG_HKG.
        // Any system language without a case falls back to English, so LANG_MAS and LANG_PH are
        // never chosen here.
        switch (systemLanguage)
        {
            case SystemLanguage.ChineseSimplified:
            case SystemLanguage.Chinese:
                k_CurrentLanguage = LANG_CHN;
                break;
            case SystemLanguage.English:
                k_CurrentLanguage = LANG_GBR;
                break;
            case SystemLanguage.Russian:
                k_CurrentLanguage = LANG_RUS;
                break;
            case SystemLanguage.Thai:
                k_CurrentLanguage = LANG_TL;
                break;
            case SystemLanguage.Vietnamese:
                k_CurrentLanguage = LANG_VIE;
                break;
            case SystemLanguage.Korean:
                k_CurrentLanguage = LANG_KOR;
                break;
            case SystemLanguage.Japanese:
                k_CurrentLanguage = LANG_JPN;
                break;
            case SystemLanguage.Turkish:
                k_CurrentLanguage = LANG_TUR;
                break;
            case SystemLanguage.Indonesian:
                k_CurrentLanguage = LANG_INA;
                break;
            case SystemLanguage.ChineseTraditional:
                k_CurrentLanguage = LANG_HKG;
                break;
            case SystemLanguage.German:
                k_CurrentLanguage = LANG_GER;
                break;
            case SystemLanguage.French:
                k_CurrentLanguage = LANG_FRA;
                break;
            case SystemLanguage.Portuguese:
                k_CurrentLanguage = LANG_POR;
                break;
            case SystemLanguage.Spanish:
                k_CurrentLanguage = LANG_ESP;
                break;
            case SystemLanguage.Italian:
                k_CurrentLanguage = LANG_ITA;
                break;
            default:
                k_CurrentLanguage = LANG_GBR;
                break;
        }
    }

    public override void Parse()
    {
        // The raw bytes are decompressed through GZipFileUtil and replace _datas before reading
        // starts.
        _datas = GZipFileUtil.Uncompress(_datas);

        int readIndex = 0;
        // The first int is the number of records. readIndex is passed by reference so that each
        // read moves on from where the last one stopped.
        int count = ByteUtil.ReadSignedInt(_datas, ref readIndex);

        // Dictionary.Add throws on an existing key, so Parse can run only once; a second call
        // throws ArgumentException.
        _defDic.Add(k_CurrentLanguage, new Dictionary<string, string>());

        // The English table is created separately only when the current language is not English,
        // which avoids adding the same key twice.
        if (k_CurrentLanguage != LANG_GBR)
            _defDic.Add(LANG_GBR, new Dictionary<string, string>());

        for (int i = 0; i < count; ++i)
        {
            LanguageDef def = new LanguageDef();
            def.Read(_datas, ref readIndex);

            // Each record adds one string, the column of the current language; a repeated LocId
            // throws.
            switch (k_CurrentLanguage)
            {
                case LANG_CHN:
                    _defDic[k_CurrentLanguage].Add(def.LocId, def.ChineseText);
                    break;
                case LANG_GBR:
                    _defDic[k_CurrentLanguage].Add(def.LocId, def.EnglishText);
                    break;
                case LANG_RUS:
                    _defDic[k_CurrentLanguage].Add(def.LocId, def.RussiaText);
                    break;
                case LANG_TL:
                    _defDic[k_CurrentLanguage].Add(def.LocId, def.ThailandText);
                    break;
                case LANG_VIE:
                    _defDic[k_CurrentLanguage].Add(def.LocId, def.VietnamText);
                    break;
                case LANG_KOR:
                    _defDic[k_CurrentLanguage].Add(def.LocId, def.KoreaText);
                    break;
                case LANG_JPN:
                    _defDic[k_CurrentLanguage].Add(def.LocId, def.JapanText);
                    break;
                case LANG_TUR:
                    _defDic[k_CurrentLanguage].Add(def.LocId, def.TurkishText);
                    break;
                case LANG_INA:
                    _defDic[k_CurrentLanguage].Add(def.LocId, def.IndonesiaText);
                    break;
                case LANG_HKG:
                    _defDic[k_CurrentLanguage].Add(def.LocId, def.HongKongText);
                    break;
                case LANG_GER:
                    _defDic[k_CurrentLanguage].Add(def.LocId, def.GermanyText);
                    break;
                case LANG_FRA:
                    _defDic[k_CurrentLanguage].Add(def.LocId, def.FranceText);
                    break;
                case LANG_POR:
                    _defDic[k_CurrentLanguage].Add(def.LocId, def.PortugalText);
                    break;
                case LANG_ESP:
                    _defDic[k_CurrentLanguage].Add(def.LocId, def.SpainText);
                    break;
                case LANG_ITA:
                    _defDic[k_CurrentLanguage].Add(def.LocId, def.ItalianText);
                    break;
                default:
                    _defDic[k_CurrentLanguage].Add(def.LocId, def.EnglishText);
                    break;
            }

            // The English text of every id is kept so that GetText can fall back to it.
            if (k_CurrentLanguage != LANG_GBR)
                _defDic[LANG_GBR].Add(def.LocId, def.EnglishText);
        }

        // The raw bytes are dropped once parsing is done.
        _datas = null;
    }

    /// <summary>
    /// Throws KeyNotFoundException if Parse has not run yet. For example, with Russian current and
    /// an empty Russian string for an id, the English string is returned. An id missing from the
    /// table returns the id unchanged.
    /// </summary>
    public static string GetText(string locId)
    {
        if (_defDic[k_CurrentLanguage].ContainsKey(locId))
        {
            if (string.IsNullOrEmpty(_defDic[k_CurrentLanguage][locId]))
                return _defDic[LANG_GBR][locId];

            return _defDic[k_CurrentLanguage][locId];
        }

        return locId;
    }

    /// <summary>
    /// Replaces %d1 with numValues[0], %d2 with numValues[1] and so on; for example, "Level %d1 of
    /// %d2" with (3, 10) gives "Level 3 of 10". Placeholders that have no matching value stay as
    /// they are.
    /// </summary>
    public static string GetText(string locId, params int[] numValues)
    {
        string text = GetText(locId);

        for (int i = 0; i < numValues.Length; i++)
        {
            text = text.Replace("%d" + (i+1).ToString(), numValues[i].ToString());
        }

        return text;
    }
}
