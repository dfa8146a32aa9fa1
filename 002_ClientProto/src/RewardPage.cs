/*
 * One page of the reward carousel, showing either a grid of reward items or a single picture.
 * Which one depends on the field set in its RewardPageData. GetUI caches the views, then reads the
 * grid's column count, cell height and vertical spacing once. FinalizeItemView fills a nested
 * scroll view and sizes the item area to one or two rows.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using commonproto;

public class RewardPage : UIScrollItem<RewardPageData>
{
    private RectTransform _itemView;
    private RectTransform _pictureView;

    private GameObject _itemTemplete;
    private ScrollRect _itemScrollRect;
    private GridLayoutGroup _itemGrid;
    private RawImage _pictureIcon;

    private UIScrollViewControl<RewardItem, RewardItemData> _itemScrollViewControl;

    private int _columnCount;
    private float _itemHeight;
    private float _itemSpaceY;
    /// <summary>
    /// Row limits for the visible item area. When items exceed two rows, the grid scrolls instead
    /// of growing.
    /// </summary>
    private int _minRowCount = 1;
    private int _maxRowCount = 2;

    private List<RewardItemData> _rewardItemDataList;

    public override void GetUI()
    {
        _itemView = _trans.Find("ItemView") as RectTransform;
        _pictureView = _trans.Find("PictureView") as RectTransform;
        _itemTemplete = _itemView.Find("Item").gameObject;
        _itemScrollRect = _itemView.GetComponent<ScrollRect>();
        _itemGrid = _itemScrollRect.content.GetComponent<GridLayoutGroup>();
        _pictureIcon = _pictureView.Find("Icon").GetComponent<RawImage>();
        InitData();
    }

    private void InitData()
    {
        _itemScrollViewControl = new UIScrollViewControl<RewardItem, RewardItemData>(_itemScrollRect, _itemTemplete);
        _columnCount = _itemGrid.constraintCount;
        _itemHeight = _itemGrid.cellSize.y;
        _itemSpaceY = _itemGrid.spacing.y;

        _rewardItemDataList = new List<RewardItemData>();
    }

    public override void FinalizeUI()
    {
        // The item list wins if both fields are set. If neither is set, the page's views are left
        // unchanged.
        if (_data.itemDataList != null)
        {
            FinalizeItemView();
        }
        else if (_data.pictureData != null)
        {
            FinalizePictureView();
        }
    }

    private void FinalizeItemView()
    {
        TransUtils.SetActiveByScale(_itemView, true);
        TransUtils.SetActiveByScale(_pictureView, false);


        // The list is reused across binds, so it is cleared first; otherwise items from a
        // previously bound page would remain.
        _rewardItemDataList.Clear();
        for (int i = 0; i < _data.itemDataList.Count; i++)
		{
            _rewardItemDataList.Add(new RewardItemData(_data.itemDataList[i]));
		}


        _itemScrollViewControl.PopulateScrollView(_rewardItemDataList, true);

        int itemCount = _rewardItemDataList.Count;
        // Ceiling division clamped to 1–2 rows. With 4 columns, 5 items give (5-1)/4+1 = 2 rows.
        // Zero items give -1/4+1 = 1, because integer division truncates toward zero.
        int rowCount = Mathf.Clamp((itemCount - 1) / _columnCount + 1, _minRowCount, _maxRowCount);
        // With 2 rows of 100-high cells and 10 spacing, the height is 2*100 + 1*10 = 210.
        float height = rowCount * _itemHeight + (rowCount - 1) * _itemSpaceY;
        _itemView.sizeDelta = new Vector2(_itemView.sizeDelta.x, height);
        // Scrolling turns on only past two full rows. For example, with 4 columns it turns on at 9
        // items.
        _itemScrollRect.vertical = itemCount > _maxRowCount * _columnCount;
    }

    private void FinalizePictureView()
    {
        TransUtils.SetActiveByScale(_itemView, false);
        TransUtils.SetActiveByScale(_pictureView, true);

        _pictureIcon.texture = _data.pictureData.pixelBaseData.pic;
        _pictureIcon.SetNativeSize();
    }
}
