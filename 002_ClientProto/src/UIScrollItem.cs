/*
 * Base for one row of the pooled scroll list. Init binds the GameObject once and calls GetUI, and
 * SetData stores the index and data, then calls FinalizeUI. OnConstruct and OnCollect move the
 * object between the content and the pool transform and toggle it active. Subclasses fill in the
 * virtual hooks.
 */
using UnityEngine;

public class UIScrollItem<D> where D: UIScrollItemData
{
    private GameObject _obj;
    private Transform _pool;
    private Transform _content;
    private int _index;
    protected Transform _trans;
    protected D _data;

    public void Init(GameObject itemObj, Transform pool, Transform content)
    {
        _obj = itemObj;
        _pool = pool;
        _content = content;
        _trans = _obj.transform;
        
        GetUI();
    }

    public void SetData(int index, D data)
    {
        _index = index;
        _data = data;
        _obj.name = "Item_" + _index;
        
        FinalizeUI();
    }

    public void OnConstruct()
    {
        _trans.SetParent(_content);
        _obj.SetActive(true);
    }

    public void OnCollect()
    {
        _trans.SetParent(_pool);
        _obj.SetActive(false);
    }

    public void Dispose()
    {
        OnDispose();
    }
    
    public virtual void GetUI()
    {
    }

    public virtual void FinalizeUI()
    {
    }

    public virtual void OnDispose()
    {
    }

    public int Index
    {
        get { return _index; }
    }
}
