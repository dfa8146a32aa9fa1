/*
 * On Awake, collects every UITab under this object, numbers them in hierarchy order, deselects
 * them and subscribes to their clicks, then selects defaultTab if one is set. Selecting marks
 * exactly the chosen tab as selected and the others as unselected, then calls selectHandler.
 * Clicks take this path only while isClickSwitch is true.
 */
using UnityEngine;
using System;

public class UITabControl : MonoBehaviour
{
    public Action<UITab> selectHandler;
    public UITab defaultTab;


    private UITab[] _tabs;
    public UITab[] tabs { get { return _tabs; } }

    public bool isClickSwitch = true;

    void Awake()
    {
        Init();
    }

    private void Init()
    {
        // Tabs are collected once; the default GetComponentsInChildren overload skips inactive
        // objects, and tabs added later are not picked up.
        _tabs = this.gameObject.GetComponentsInChildren<UITab>();
        for (int i = 0; i < _tabs.Length; i++)
        {
            UITab cur = _tabs[i];
            cur.index = i;
            cur.onClick += OnClickTab;
            cur.SetSelect(false);
        }
        if (defaultTab != null)
        {
            SelectTab(defaultTab);
        }
    }
    private void OnClickTab(UITab tab)
    {
        if (!isClickSwitch)
        {
            return;
        }
        SelectTab(tab);
    }

    //直接调用跳转，不重复触发点击事件,会触发select回调
    public void SelectTab(UITab tab)
    {
        for (int i = 0; i < _tabs.Length; i++)
        {
            _tabs[i].SetSelect(_tabs[i] == tab);
        }

        if (selectHandler != null)
        {
            selectHandler(tab);
        }
    }
    //直接调用跳转，不重复触发点击事件,会触发select回调
    public void SelectTab(int index)
    {
        // Out-of-range indices are ignored with no callback; the UITab overload still calls
        // selectHandler for a tab that isn't in the array, leaving all tabs unselected.
        if (index < 0 || index >= _tabs.Length)
        {
            return;
        }
        for (int i = 0; i < _tabs.Length; i++)
        {
            _tabs[i].SetSelect(i==index);
        }

        if (selectHandler != null)
        {
            selectHandler(_tabs[index]);
        }
    }
}
