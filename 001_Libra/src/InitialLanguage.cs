/*
 * Loads a compressed table of localized strings from a Resources asset and serves them by id.
 * SetLanguage maps the device language to one of the LANG_ constants and must run before Init,
 * because Init keeps only the current language's column, plus English as a fallback, in _defDic.
 * GetText then reads the current language's text, uses English when that entry is empty, and
 * returns the id itself when the id is unknown. All state is static, and a second Init call
 * throws, because the language dictionaries are added with Add.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// One record of the table: an id followed by one text per language.
/// </summary>
public class InitialLanguageDef
{
    public string LocId;
    public string ChineseText;
    public string EnglishText;
    public string RussiaText;
    public string ThailandText;
    public string VietnamText;
    public string KoreaText;
    public string JapanText;
    public string TurkishText;
    public string MalaysiaText;
    public string IndonesiaText;
    public string PhilippinesText;
    public string HongKongText;
    public string GermanyText;
    public string FranceText;
    public string PortugalText;
    public string SpainText;
    public string ItalianText;

    /// <summary>
    /// The order and width arguments must match the asset's record layout: 32 for the id, then 512
    /// for each text. Reordering or resizing any line shifts every later field and every later
    /// record.
    /// </summary>
    public void Read(ByteArray buf)
    {
        LocId = buf.ReadUTFByte(32);

        ChineseText = buf.ReadUTFByte(512);
        EnglishText = buf.ReadUTFByte(512);

        RussiaText = buf.ReadUTFByte(512);
        ThailandText = buf.ReadUTFByte(512);
        VietnamText = buf.ReadUTFByte(512);
        KoreaText = buf.ReadUTFByte(512);

        JapanText = buf.ReadUTFByte(512);
        TurkishText = buf.ReadUTFByte(512);
        MalaysiaText = buf.ReadUTFByte(512);
        IndonesiaText = buf.ReadUTFByte(512);

        PhilippinesText = buf.ReadUTFByte(512);
        HongKongText = buf.ReadUTFByte(512);
        GermanyText = buf.ReadUTFByte(512);
        FranceText = buf.ReadUTFByte(512);

        PortugalText = buf.ReadUTFByte(512);
        SpainText = buf.ReadUTFByte(512);
        ItalianText = buf.ReadUTFByte(512);

    }
}

public class InitialText
{
    public string Key {get;set;}
    public string Chinese {get;set;}

    public const string LANG_CHN = "Chinese";
    public const string LANG_GBR = "English";
    public const string LANG_RUS = "Russian";
    public const string LANG_TL = "Thailand";
    public const string LANG_VIE = "Vietnam";
    public const string LANG_KOR = "Korea";
    public const string LANG_JPN = "Japan";
    public const string LANG_TUR = "Turkish";
    public const string LANG_MAS = "Malaysia";
    public const string LANG_INA = "Indonesia";
    public const string LANG_PH = "Philippines";
    public const string LANG_HKG = "HongKong";
    public const string LANG_GER = "Germany";
    public const string LANG_FRA = "France";
    public const string LANG_POR = "Portugal";
    public const string LANG_ESP = "Spain";
    public const string LANG_ITA = "Italian";

    /// <summary>
    /// English until SetLanguage runs. Init and GetText both key _defDic by this value, so it must
    /// not change between them.
    /// </summary>
    static string k_CurrentLanguage = LANG_GBR;
    /// <summary>
    /// Maps a language constant to a dictionary from id to text. It holds at most two entries: the
    /// current language, and English when that differs.
    /// </summary>
    static Dictionary<string, Dictionary<string, string>> _defDic = new Dictionary<string, Dictionary<string, string>>();
    static Dictionary<string, int> fq;

    /// <summary>
    /// Calling this after Init points GetText at a dictionary Init never built, which throws
    /// KeyNotFoundException unless the new value is English or the language used at Init.
    /// </summary>
    public static void SetLanguage(SystemLanguage systemLanguage)
    {
        switch (systemLanguage)
        {
            case SystemLanguage.ChineseSimplified:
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
            // Traditional Chinese is served from the HongKong column.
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
            // Any device language without a case falls back to Chinese, not to the English default
            // of k_CurrentLanguage.
            default:
                k_CurrentLanguage = LANG_CHN;
                break;

        }
    }
    public static void Init()
    {
        // If the asset is missing, Load returns null and the next line throws.
        TextAsset bytes = Resources.Load("InitialLanguage") as TextAsset;
        byte[] arrBytes = bytes.bytes;
        ByteArray buf = new ByteArray();
        buf.WriteBytes(arrBytes, 0);
        // Decompression must come after the write and before every read below.
        buf.UnCompress();

        // Record count. Zero or a negative value skips the loop and leaves the dictionaries empty
        // but present.
        int _nCount = buf.ReadSignedInt();

        // When the current language is English, only one dictionary is created, and it serves as
        // its own fallback.
        _defDic.Add(k_CurrentLanguage, new Dictionary<string, string>());
        if (k_CurrentLanguage!=LANG_GBR)
        {
            _defDic.Add(LANG_GBR, new Dictionary<string, string>());
        }

        for (int i = 0; i < _nCount; ++i)
        {
            InitialLanguageDef def = new InitialLanguageDef();
            // A LocId repeated across records makes Add throw ArgumentException, which stops the
            // load partway.
            def.Read(buf);

            // Only the current language's column is kept. For example, with LANG_GER, each record
            // adds its GermanyText under its LocId.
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

            if (k_CurrentLanguage!=LANG_GBR)
            {
                // English is stored alongside the current language in the same pass, so every id
                // in the current dictionary also exists here.
                _defDic[LANG_GBR].Add(def.LocId, def.EnglishText);
            }
        }
    }

    /// <summary>
    /// Throws KeyNotFoundException if called before Init. Example with Japanese as the current
    /// language: an id stored with empty JapanText returns its English text; an id absent from the
    /// table returns the id unchanged.
    /// </summary>
    public static string GetText(string locId)
    {
        if (_defDic[k_CurrentLanguage].ContainsKey(locId))
        {
            if (string.IsNullOrEmpty(_defDic[k_CurrentLanguage][locId]))
            {
                // The key exists here because Init adds each id to both dictionaries, but the
                // English value can itself be empty.
                return _defDic[LANG_GBR][locId];
            }
            return _defDic[k_CurrentLanguage][locId];
        }
        // An unknown id comes back unchanged, so a missing entry shows the raw id on screen.
        return locId;
    }

}
