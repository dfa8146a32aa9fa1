/*
 * Keeps one current selection among handlers: OnSelect deselects the previous handler, selects the
 * new one, where null clears the selection, then raises SelectAction. Unless repeat clicks are
 * enabled, selecting the handler that is already current returns before any callback, and this
 * includes null when nothing is selected. OnSelect does not consult the handler list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UISelectDispatcher : MonoBehaviour
{
    //repeat click can call here repeatly
    public Action<UISelectHandler> SelectAction;

    public UISelectHandler curSelect{get{ return _curSelect; }}
    private bool _canRepeatClick;
    private UISelectHandler _curSelect;
    private List<UISelectHandler> _selectList = new List<UISelectHandler>();

    public void SetRepeatClick(bool canRepeatClick)
    {
        this._canRepeatClick = canRepeatClick;
    }
    public void AddSelectHandler(UISelectHandler handler)
    {
        if (!_selectList.Contains(handler))
        {
            _selectList.Add(handler);
        }
    }

    public void RemoveSelectHandler(UISelectHandler handler)
    {
        _selectList.Remove(handler);
    }

    public void Clear()
    {
        _selectList.Clear();
    }

    public void OnSelect(UISelectHandler handler)
    {
        if (!_canRepeatClick)
        {
            if (this._curSelect == handler)
            {
                return;
            }
        }
        if (this._curSelect != null)
        {
            // The old handler is deselected before the new one is selected, so with repeats
            // enabled a click on the current handler turns it off and then on again.
            this._curSelect.SetSelect(false);
        }
        this._curSelect = handler;
        if (this._curSelect != null)
        {
            this._curSelect.SetSelect(true);

        }

        if (this.SelectAction != null)
        {
            this.SelectAction(this._curSelect);
        }
    }


}
