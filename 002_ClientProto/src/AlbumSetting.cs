/*
 * Drives five on/off toggles and a help entry in the album's settings area. Each setting has an
 * Off and an On button, and exactly one of the pair is shown, mirroring SettingModel.SettingIsOn
 * at that index. Tapping the visible button flips the stored value and swaps which button is
 * shown. For index 2 it also opens or closes game sound. The help entry starts the guide. Init
 * must run before any click, since it fills the button arrays.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlbumSetting : MonoBehaviour
{
    private Transform _mainUI;

    /// <summary>
    /// Arrays and loops use this count, but Init fills indices 0 to 4 by child name, so changing it
    /// needs matching lookups and SettingIsOn entries.
    /// </summary>
    private const int settingCount = 5;
    private Button[] settingOffBtn = new Button[settingCount];
    private Button[] settingOnBtn = new Button[settingCount];

    private GameObject helpBtn;

    public AlbumSetting()
    {
    }

    public void Init()
    {
        _mainUI = transform;

        settingOffBtn[0] = _mainUI.Find("Setting1/Off").GetComponent<Button>();
        settingOffBtn[1] = _mainUI.Find("Setting2/Off").GetComponent<Button>();
        settingOffBtn[2] = _mainUI.Find("Setting3/Off").GetComponent<Button>();
        settingOffBtn[3] = _mainUI.Find("Setting4/Off").GetComponent<Button>();
        settingOffBtn[4] = _mainUI.Find("Setting5/Off").GetComponent<Button>();

        settingOnBtn[0] = _mainUI.Find("Setting1/On").GetComponent<Button>();
        settingOnBtn[1] = _mainUI.Find("Setting2/On").GetComponent<Button>();
        settingOnBtn[2] = _mainUI.Find("Setting3/On").GetComponent<Button>();
        settingOnBtn[3] = _mainUI.Find("Setting4/On").GetComponent<Button>();
        settingOnBtn[4] = _mainUI.Find("Setting5/On").GetComponent<Button>();

        helpBtn = _mainUI.Find("Setting6").gameObject;

        FinalizeUI();
        AddEventListener();
    }

    private void FinalizeUI()
    {
        for (int i = 0; i < settingCount; i++)
        {
            TransUtils.SetActiveByScale(settingOffBtn[i].transform, !SingletonBase<SettingModel>.Ins.SettingIsOn[i], 1f);
            TransUtils.SetActiveByScale(settingOnBtn[i].transform, SingletonBase<SettingModel>.Ins.SettingIsOn[i], 1f);
        }
    }

    /// <summary>
    /// Tapping the Off button of a setting turns it on; e.g. a tap on Setting3/Off matches i = 2,
    /// stores true, shows the On button and opens sound.
    /// </summary>
    private void OnSettingOffBtnClick(GameObject kGo)
    {
        for (int i = 0; i < settingCount; i++)
        {
            if (kGo == settingOffBtn[i].gameObject)
            {
                SingletonBase<SettingModel>.Ins.SetSettingSwicth(i, true);
                TransUtils.SetActiveByScale(settingOffBtn[i].transform, false, 1f);
                TransUtils.SetActiveByScale(settingOnBtn[i].transform, true, 1f);
                if (i == 2)
                {
                    SingletonBase<GameSoundManager>.Ins.OpenSound();
                }
                break;
            }
        }
    }

    private void OnSettingOnBtnClick(GameObject kGo)
    {
        for (int i = 0; i < settingCount; i++)
        {
            if (kGo == settingOnBtn[i].gameObject)
            {
                SingletonBase<SettingModel>.Ins.SetSettingSwicth(i, false);
                TransUtils.SetActiveByScale(settingOnBtn[i].transform, false, 1f);
                TransUtils.SetActiveByScale(settingOffBtn[i].transform, true, 1f);
                if (i == 2)
                {
                    SingletonBase<GameSoundManager>.Ins.CloseSound();
                }
                break;
            }
        }
    }

    private void OnHelpBtnClick(GameObject kGo)
    {
        PixelRoot.GetInstance().ActiveGuide();
    }

    private void AddEventListener()
    {
        // Assigning with = rather than += replaces any earlier handler, so running Init again
        // leaves one handler per button.
        for (int i = 0; i < settingCount; i++)
        {
            EventTriggerListener.Get(settingOffBtn[i].gameObject).onClick = OnSettingOffBtnClick;
            EventTriggerListener.Get(settingOnBtn[i].gameObject).onClick = OnSettingOnBtnClick;
        }

        EventTriggerListener.Get(helpBtn).onClick = OnHelpBtnClick;
    }
}
