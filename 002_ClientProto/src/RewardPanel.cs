/*
 * A dialog that shows the rewards from an SCNotifyRewardItem_0x3310 message as horizontally
 * snapped pages. The first page holds all items, if there are any, followed by one page per
 * picture. Each frame, Update polls the snap component. When its page index or page count changes,
 * the arrows are shown or hidden and a sound plays. The arrow buttons move the snap one page
 * either way, and the close button dismisses the dialog.
 */
using System;
using TelriLin.UnityComponents;
using UnityEngine;
using UnityEngine.UI;
using ClientProto;
using commonproto;
using System.Collections.Generic;

public class RewardPanel : AppModule
{
    private Transform _mainUI;

    private Button _closeBtn;
    private ScrollRect _scrollRect;
    private GameObject _templeteItem;

    private Transform _leftArrowTrans;
    private Transform _rightArrowTrans;

    private ScrollRectHorizontalSnap _snap;
    private Button _leftArrowBtn;
    private Button _rigthArrowBtn;

    private UIScrollViewControl<RewardPage, RewardPageData> _scrollViewControl;

    private int _columnCount;
    private float _itemHeight;
    private float _itemSpaceY;
    private int _minRowCount = 1;
    private int _maxRowCount = 2;
    /// <summary>
    /// Both start at -1 in InitData, so the first Update always differs from the snap and sets the
    /// arrows. The page sound also plays on that first sync.
    /// </summary>
    private int _pageIndex;
    private int _pageCount;

    private List<MoleRewardItem> _itemList;
    private List<MoleRewardPicture> _pictureList;
    private List<RewardPageData> _rewardPageDataList;

    protected override void OnInit()
    {
        _mainUI = transform;
        _closeBtn = _mainUI.Find("CloseBtn").GetComponent<Button>();
        _scrollRect = _mainUI.Find("Scroll View").GetComponent<ScrollRect>();
        _templeteItem = _mainUI.Find("Scroll View/PageItem").gameObject;

        _leftArrowTrans = _mainUI.Find("LeftArrowBtn");
        _rightArrowTrans = _mainUI.Find("RightArrowBtn");

        _snap = _scrollRect.transform.GetComponent<ScrollRectHorizontalSnap>();
        _leftArrowBtn = _leftArrowTrans.GetComponent<Button>();
        _rigthArrowBtn = _rightArrowTrans.GetComponent<Button>();

        InitData();
        AddEventListener();
    }

    protected override void OnShow()
    {
        SCNotifyRewardItem_0x3310 ret = data as SCNotifyRewardItem_0x3310;
        // Any other payload, or none, leaves the previously built pages in place.
        if(ret == null)
            return;
        _itemList = ret.items;
        _pictureList = ret.pictures;
        RefreshReward();
    }

    private void Update()
    {
        UpdatePage();
    }

    protected override void OnDispose()
    {
        RemoveEventListener();
    }
		

    private void UpdatePage()
    {
        // The page count is compared as well as the index. This updates the arrows when
        // repopulating changes the count while the index stays the same.
        if (_pageIndex != _snap.Index || _pageCount != _snap.pageCount)
        {
            _pageIndex = _snap.Index;
            _pageCount = _snap.pageCount;
            FinalizePage();
            GameSoundManager.Ins.PlaySound(208, "0", null);
        }
    }

    private void InitData()
    {
        _scrollViewControl = new UIScrollViewControl<RewardPage, RewardPageData>(_scrollRect, _templeteItem);
        _pageIndex = -1;
        _pageCount = -1;

        _rewardPageDataList = new List<RewardPageData>();
    }

    private void FinalizePage()
    {
        //显示左右箭头
        TransUtils.SetActiveByScale(_leftArrowTrans, _pageIndex > 0);
        // With 3 pages at index 0, only the right arrow shows. At index 2, only the left arrow
        // shows, and at index 1 both show.
        TransUtils.SetActiveByScale(_rightArrowTrans, _pageIndex < _pageCount - 1);
    }

    private void RefreshReward()
    {
        _rewardPageDataList.Clear();

        // All items share one page, which is placed first. An empty item list adds no page, so
        // pictures then start at page 0.
        if (_itemList.Count > 0)
        {
            _rewardPageDataList.Add(new RewardPageData(_itemList));
        }

        for (int i = 0; i < _pictureList.Count; i++)
		{
            // Each picture id is cast to int and wrapped in a PictureData for its own page.
            PictureData data = new PictureData((int)_pictureList[i].picid);
            _rewardPageDataList.Add(new RewardPageData(data));
		}

        _scrollViewControl.PopulateScrollView(_rewardPageDataList, true);
    }

    void OnClose()
    {
        PixelRoot.GetInstance().CancelDialog(ModuleType.REWARD_PANEL);
    }

    void OnLeftArrow()
    {
        // Moves one page back from the last index synced by UpdatePage, not from the snap's live
        // value.
        _snap.GotoIndex(_pageIndex - 1);
    }

    void OnRightArrow()
    {
        _snap.GotoIndex(_pageIndex + 1);
    }

    private void AddEventListener()
    {
        _closeBtn.onClick.AddListener(OnClose);
        _leftArrowBtn.onClick.AddListener(OnLeftArrow);
        _rigthArrowBtn.onClick.AddListener(OnRightArrow);
    }

    private void RemoveEventListener()
    {
        _closeBtn.onClick.RemoveListener(OnClose);
        _leftArrowBtn.onClick.RemoveListener(OnLeftArrow);
        _rigthArrowBtn.onClick.RemoveListener(OnRightArrow);
    }
}
