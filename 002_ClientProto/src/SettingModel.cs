/*
 * Keeps five on/off settings both in memory and in PlayerPrefs under the keys AlbumSetting1 to
 * AlbumSetting5, stored as the strings "0" or "1". InitData writes defaults for missing keys, the
 * first off and the other four on, then loads all five into the cache. SetSettingSwicth writes one
 * key and its cached value together, and the named properties read fixed slots 0 to 4 of the
 * cache.
 */
using Libra;
using UnityEngine;

public class SettingModel: SingletonBase<SettingModel>
{
    /// <summary>
    /// Size of the cache and the bound checked by SetSettingSwicth.
    /// </summary>
    private const int settingCount = 5;
    private bool[] _settingIsOn = new bool[settingCount];

    public void Init()
    {
        InitData();
        AddEventListener();
    }

    public void Dispose()
    {
        RemoveEventListener();
    }

    private void InitData()
    {
        // Defaults are written only for missing keys, so saved choices survive restarts.
        if (!PlayerPrefs.HasKey("AlbumSetting1"))
        {
            PlayerPrefs.SetString("AlbumSetting1", "0");
        }
        if (!PlayerPrefs.HasKey("AlbumSetting2"))
        {
            PlayerPrefs.SetString("AlbumSetting2", "1");
        }
        if (!PlayerPrefs.HasKey("AlbumSetting3"))
        {
            PlayerPrefs.SetString("AlbumSetting3", "1");
        }
        if (!PlayerPrefs.HasKey("AlbumSetting4"))
        {
            PlayerPrefs.SetString("AlbumSetting4", "1");
        }
        if (!PlayerPrefs.HasKey("AlbumSetting5"))
        {
            PlayerPrefs.SetString("AlbumSetting5", "1");
        }

        // Any stored string other than "0" reads as on.
        _settingIsOn[0] = PlayerPrefs.GetString("AlbumSetting1") != "0";
        _settingIsOn[1] = PlayerPrefs.GetString("AlbumSetting2") != "0";
        _settingIsOn[2] = PlayerPrefs.GetString("AlbumSetting3") != "0";
        _settingIsOn[3] = PlayerPrefs.GetString("AlbumSetting4") != "0";
        _settingIsOn[4] = PlayerPrefs.GetString("AlbumSetting5") != "0";
    }
    #region 属性

    /// <summary>
    /// 插旗后格子预览设置
    /// </summary>
    public bool FillingShadingIsOn
    {
        get { return _settingIsOn[0]; }
    }

    /// <summary>
    /// 亮出错误提示设置
    /// </summary>
    public bool ErrorShadingIsOn
    {
        get { return _settingIsOn[1]; }
    }

    /// <summary>
    /// 音效设置
    /// </summary>
    public bool SoundIsOn
    {
        get { return _settingIsOn[2]; }
    }

    /// <summary>
    /// 背光设置
    /// </summary>
    public bool HighlightIsOn
    {
        get { return _settingIsOn[3]; }
    }

    /// <summary>
    /// 放大镜功能
    /// </summary>
    public bool MagnifierIsOn
    {
        get { return _settingIsOn[4]; }
    }
    /// <summary>
    /// Returns the cache array itself, so element writes through it change in-memory values but not
    /// PlayerPrefs.
    /// </summary>
    public bool[] SettingIsOn
    {
        get { return _settingIsOn; }
    }
    #endregion
    public void SetSettingSwicth(int index, bool value)
    {
        // Out-of-range indexes are logged and ignored, touching neither PlayerPrefs nor the cache.
        if (index < 0 || index >= settingCount)
        {
            Debug.LogError(string.Format("Setting index :{0} is out of boundary", index));
            return;
        }
        // Keys are one-based: index 2 writes AlbumSetting3.
        PlayerPrefs.SetString("AlbumSetting" + (index + 1), (value) ? "1" : "0");
        this._settingIsOn[index] = value;
    }

    #region 事件

    private void AddEventListener()
    {

    }

    private void RemoveEventListener()
    {

    }
    #endregion
}
