/*
 * A clickable UI item that joins one UISelectDispatcher and switches two sets of transforms
 * between full and zero scale when its selected state changes. Init stores an arbitrary data
 * object and an optional predicate. On a click, the item asks the dispatcher to select it when the
 * predicate is absent or returns true, and otherwise asks it to clear the selection.
 * RegisterDispatcher must run before any click or UnSelect, because both use the dispatcher field.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class UISelectBase: MonoBehaviour, UISelectHandler, IPointerClickHandler
{
    public Transform[] OnTrans;
    public Transform[] OffTrans;

    private object _data;
    public bool isSelect
    {
        get { return _isSelecte; }
    }

    public object data
    {
        get { return _data; }
    }

    protected UISelectDispatcher _dispatcher;
    private bool _isSelecte;

    private UISelectHandler _handler;

    //非待机状态，不可选
    private SelectEnableDelegate _selectEnable;
    public delegate bool SelectEnableDelegate();

    public void Init(object data, SelectEnableDelegate selectEnable)
    {
        _data = data;
        this._selectEnable = selectEnable;
    }

    public void SetData(object data)
    {
        _data = data;
    }

    public void RegisterDispatcher(UISelectDispatcher dispatcher)
    {
        // Only the first dispatcher is kept; later calls return without adding this item to
        // another dispatcher.
        if (this._dispatcher != null)
        {
            return;
        }
        this._dispatcher = dispatcher;
        this._dispatcher.AddSelectHandler(this);
        _handler = this;
    }

    public virtual void SetSelect(bool isSelect)
    {
        _isSelecte = isSelect;

        // OnTrans and OffTrans must be non-null arrays; selected shows OnTrans at scale one and
        // hides OffTrans at zero, and deselected does the reverse.
        for (int i = 0; i < OnTrans.Length; i++)
        {
            OnTrans[i].localScale = isSelect ? Vector3.one : Vector3.zero;
        }
        for (int i = 0; i < OffTrans.Length; i++)
        {
            OffTrans[i].localScale = isSelect ? Vector3.zero : Vector3.one;
        }
    }

    public void UnSelect()
    {
        // The selection is cleared only if this item is the current one, so unselecting an item
        // that isn't selected leaves another item's selection in place.
        if (this._dispatcher.curSelect == this._handler)
        {
            this._dispatcher.OnSelect(null);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (this._selectEnable == null || this._selectEnable() == true)
        {
            this._dispatcher.OnSelect(this);
        }
        else
        {
            this._dispatcher.OnSelect(null);
        }
    }
}
