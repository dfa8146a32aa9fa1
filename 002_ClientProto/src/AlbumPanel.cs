/*
 * Builds the album screen: on init it attaches settings, gallery and my-works components to named
 * child objects, initialises each, fills the gallery and subscribes to the detail tab's select
 * event. Every show refreshes both picture lists from the current profile data, and dispose
 * unsubscribes from the tab.
 */
using System.Collections.Generic;
using UnityEngine;

public class AlbumPanel : AppModule
{
    private Transform _mainUI;
    private UITabControl _detailTab;

    private AlbumSetting _albumSetting;
    private Gallery _gallery;
    private MyWorks _myWorks;
    private IList<PixelProfile> _pictureDataList;
    private PixelProfile _selectPictureData;

    public AlbumPanel()
    {
    }

    protected override void OnInit()
    {
        _mainUI = transform;
        _detailTab = _mainUI.Find("Detail").GetComponent<UITabControl>();

        _albumSetting = _mainUI.Find("More").gameObject.AddComponent<AlbumSetting>();

        _gallery = _mainUI.Find("GalleryPnl").gameObject.AddComponent<Gallery>();
        _myWorks = _mainUI.Find("MyWorksPnl").gameObject.AddComponent<MyWorks>();

        // Each Init must run before InitData, because UpdateGallery reads the layout group that
        // Gallery.Init looks up.
        _albumSetting.Init();
        _gallery.Init();
        _myWorks.Init();

        InitData();

        AddEventListener();
    }

    protected override void OnShow()
    {
        _gallery.UpdateGallery();
        _myWorks.UpdateMyWorks();
    }

    protected override void OnDispose()
    {
        RemoveEventListener();
    }

    private void InitData()
    {
        _gallery.UpdateGallery();
    }

    private void GotoGamePlay()
    {
        PixelRoot.GetInstance().ActiveGamePlay(_selectPictureData.id);
    }

    /// <summary>
    /// Needs _selectPictureData set; its id is passed along with the locally saved picture for that
    /// id and ALBUM_PANEL as the module type.
    /// </summary>
    private void GotoGameOver()
    {
        PixelRoot.GetInstance().ActiveGameOver(_selectPictureData.id, PixelUtil.GetLocalData(_selectPictureData.id).pic,
            ModuleType.ALBUM_PANEL);
    }

    private void OnDetailTabSelect(UITab tab)
    {
    }

    private void AddEventListener()
    {
        _detailTab.selectHandler += OnDetailTabSelect;
    }

    private void RemoveEventListener()
    {
        _detailTab.selectHandler -= OnDetailTabSelect;
    }


}
