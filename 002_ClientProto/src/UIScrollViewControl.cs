/*
 * Fills a ScrollRect with one item per data entry by cloning a hidden template and recycling items
 * through a pool. PopulateScrollView stores the list. BuildList then grows or shrinks the live
 * item list to match and rebinds every live item by position. Removed items are parked under the
 * ScrollRect's own transform and are reused first-in-first-out before any new clone is made.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using TelriLin.UnityComponents;

public class UIScrollViewControl<I, D> where I: UIScrollItem<D>, new() 
    where D: UIScrollItemData
{
    private ScrollRect _scrollRect;
    private GameObject _templeteItem;

    private RectTransform _contentTrans;
    private ScrollRectHorizontalSnap _snap;
    
    public UIScrollViewControl(ScrollRect scrollRect, GameObject templeteItem)
    {
        _scrollRect = scrollRect;
        _templeteItem = templeteItem;
        InitData();
    }

    // 初始化数据
    private void InitData()
    {
        _contentTrans = _scrollRect.content;
        _snap = _scrollRect.GetComponent<ScrollRectHorizontalSnap>();
        _curItemList = new List<I>();
        _poolItemList = new List<I>();
        // The template stays inactive, so clones also start inactive until OnConstruct activates
        // them.
        _templeteItem.SetActive(false);
    }

    private GameObject CloneObject(GameObject obj)
    {
        GameObject instance = GameObject.Instantiate(obj);
        instance.transform.SetParent(_contentTrans);
        // The world position was kept by SetParent, and the template's world position, rotation
        // and local scale are then copied onto the clone.
        instance.transform.position = obj.transform.position;
        instance.transform.rotation = obj.transform.rotation;
        instance.transform.localScale = obj.transform.localScale;
        return instance;
    }

	// 创建物体
	private I CreateItem()
    {
        GameObject instance = CloneObject(_templeteItem.gameObject);
        I item = new I();
        // The pool transform given to each item is the ScrollRect's transform, so collected items
        // sit outside the content.
        item.Init(instance, _scrollRect.transform, _contentTrans);
        return item;
    }

    // 回收物体
	private void CollectItem(I item)
    {
        item.OnCollect();
        _poolItemList.Add(item);
        // This always removes the front entry, so callers must pass _curItemList[0].
        _curItemList.RemoveAt(0);
    }

    // 构建列表
    private void BuildList()
    {
        int curItemCount = _curItemList.Count;
        int dataItemCount = _dataList.Count;

        // Example: 5 live items and 3 entries move the first two items into the pool; a later list
        // of 6 takes those two back and clones one more.
        if (curItemCount < dataItemCount)
        {
            int diff = dataItemCount - curItemCount;

            // 添加
            for (int i = 0; i < diff; i++)
            {
                I item;
                if (_poolItemList.Count > 0)
                {
                    item = _poolItemList[0];
                    _poolItemList.RemoveAt(0);
                }
                else
                {
                    item = CreateItem();
                }

                _curItemList.Add(item);
            }
        }
        else
        {
            int diff = curItemCount - dataItemCount;
            // 回收
            for (int i = 0; i < diff; i++)
            {
                I item = _curItemList[0];
                CollectItem(item);
            }
        }

        // 构建赋值
        for (int i = 0; i < _dataList.Count; i++)
        {
            I item = _curItemList[i];
            item.OnConstruct();
            item.SetData(i, _dataList[i]);
        }
    }

    /// <param name="dataList">数据列表</param>
	/// <param name="isResetPos">是否重置容器位置</param>
    public void PopulateScrollView(List<D> dataList, bool isResetPos = true)
    {
        _dataList = dataList;
        _curItemCount = _dataList.Count;
        BuildList();

        //重置列表位置
        if (isResetPos)
        {
            if (_snap != null)
            {
                _snap.Reset();
            }
            else
            {
                _contentTrans.anchoredPosition = Vector2.zero;
            }
        }
    }

    /// <summary>
    /// Runs each pooled and live item's OnDispose hook, then nulls both lists, so the control
    /// cannot be populated again afterwards.
    /// </summary>
    public void Dispose()
    {
        // 清除池中物体
        for (int i = 0; i < _poolItemList.Count; i++)
        {
            _poolItemList[i].Dispose();
        }
        _poolItemList.Clear();
        _poolItemList = null;
        
        // 清除当前项物体
        for (int i = 0; i < _curItemList.Count; i++)
        {
            _curItemList[i].Dispose();
        }

        _curItemList.Clear();
        _curItemList = null;
    }

    private List<D> _dataList;      // 数据列表                  
    private List<I> _curItemList;   // 当前绘制列表
    private List<I> _poolItemList;  // 物体池列表                  
    private int _curItemCount;      // 当前列表长度
}
