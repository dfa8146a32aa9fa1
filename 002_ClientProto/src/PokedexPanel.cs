/*
 * A collection screen with two icon grids, rare and specialty, each built once at init from an
 * ItemConfig list in config order. Each time the panel is shown, and whenever GameModel raises
 * notifyAllItemsInfo while it is visible, every icon's owned flag is recomputed from the bag
 * dictionaries. The grid is then rebuilt. Scroll rects are enabled only while the panel is shown.
 * Listeners are added once in OnInit and removed in OnDispose.
 */
using System.Collections.Generic;
using TelriLin.UnityComponents;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using commonproto;

public class PokedexPanel : AppModule
{

    private Transform _mainUI;
    private Button _backBtn;
    private UITabControl _tabControl;
    private ComIconLayoutGroup _rareLayout;
    private ComIconLayoutGroup _specialtyLayout;

    /// <summary>
    /// These hold PokedexIcon instances typed as IconView so they can be handed to the layouts. The
    /// refresh methods cast them back to PokedexIcon.
    /// </summary>
    private List<IconView> _rareIconList;
    private List<IconView> _specialtyIconList;

    protected override void OnInit()
    {
        _mainUI = transform;
        _backBtn = _mainUI.Find("BackBtn").GetComponent<Button>();
        _tabControl = _mainUI.Find("TabControl").GetComponent<UITabControl>();
        _rareLayout = _mainUI.Find("RarePanel/Scroll View").GetComponent<ComIconLayoutGroup>();
        _specialtyLayout = _mainUI.Find("SpecialtyPanel/Scroll View").GetComponent<ComIconLayoutGroup>();
        InitRareLayout();
        InitSpecialtyLayout();
        AddEventListener();
    }

    protected override void OnShow()
    {
        _rareLayout.iconScrollRect.enabled = true;
        _specialtyLayout.iconScrollRect.enabled = true;
        // Passing null is fine because the handler never reads its event argument.
        OnNotifyAllItemsInfo(null);
    }

    protected override void OnHide()
    {
        _rareLayout.iconScrollRect.enabled = false;
        _specialtyLayout.iconScrollRect.enabled = false;
    }

    protected override void OnDispose()
    {
        RemoveEventListener();
    }

    private void InitRareLayout()
    {
        // The tap handler body is empty, so tapping an icon triggers nothing.
        SelectIconHandler handler = new SelectIconHandler();
        handler.onTapIcon = (iconView) =>
        {

        };
        _rareLayout.SetSelectHandler(handler);



        // One icon per rare config entry. Each starts unowned, since the flag defaults to false
        // until the first refresh.
        _rareIconList = new List<IconView>();
        for (int i = 0; i < ItemConfig.rareList.Count; i++)
        {
            PokedexIcon icon = new PokedexIcon(ItemConfig.rareList[i]);
            _rareIconList.Add(icon);
        }
        _rareLayout.SetIconData(_rareIconList);
        _rareLayout.Build(true, false);
    }

    /// <summary>
    /// Marks the icons whose items are in the bag as owned; the others show the placeholder.
    /// </summary>
    private void RefreshRare()
    {
        // Ownership is only a key lookup of the item's ID in RareDic. The stored value is not
        // consulted.
        for (int i = 0; i < _rareIconList.Count; i++)
		{
            PokedexIcon icon = _rareIconList[i] as PokedexIcon;
            icon.SetHave(GameModel.Ins.bagData.RareDic.ContainsKey(icon.def.ID));
		}
        _rareLayout.SetIconData(_rareIconList);
        _rareLayout.Build(true, false);
    }


    private void InitSpecialtyLayout()
    {
        SelectIconHandler handler = new SelectIconHandler();
        handler.onTapIcon = (iconView) =>
        {

        };
        _specialtyLayout.SetSelectHandler(handler);

        _specialtyIconList = new List<IconView>();
        for (int i = 0; i < ItemConfig.specialtyList.Count; i++)
        {
            PokedexIcon icon = new PokedexIcon(ItemConfig.specialtyList[i]);
            _specialtyIconList.Add(icon);
        }
        _specialtyLayout.SetIconData(_specialtyIconList);
        _specialtyLayout.Build(true, false);
    }

    private void RefreshSpecialty()
    {
        for (int i = 0; i < _specialtyIconList.Count; i++)
		{
            PokedexIcon icon = _specialtyIconList[i] as PokedexIcon;
            // Same as RefreshRare, but the lookup uses SpecialtyDic.
            icon.SetHave(GameModel.Ins.bagData.SpecialtyDic.ContainsKey(icon.def.ID));
		}
        _specialtyLayout.SetIconData(_specialtyIconList);
        _specialtyLayout.Build(true, false);
    }

    void OnBack()
    {
        PixelRoot.GetInstance().CancelPanel(ModuleType.POKEDEX_PANEL);
    }

    void OnSelectTab(UITab tab)
    {
    }

    void OnNotifyAllItemsInfo(BaseEvent evt)
    {
        // Skips work while hidden. Changes made in that time are still picked up, because OnShow
        // refreshes unconditionally.
        if (!IsHide)
        {
            RefreshRare();
            RefreshSpecialty();
        }
    }

    private void AddEventListener()
    {
        _backBtn.onClick.AddListener(OnBack);
        _tabControl.selectHandler += OnSelectTab;
        GameModel.Ins.AddEventListener("notifyAllItemsInfo", OnNotifyAllItemsInfo);
    }

    private void RemoveEventListener()
    {
        _backBtn.onClick.RemoveListener(OnBack);
        _tabControl.selectHandler -= OnSelectTab;
        GameModel.Ins.RemoveEventListener("notifyAllItemsInfo", OnNotifyAllItemsInfo);
    }
}
