/*
 * A tab button that shows or hides its on, off and panel transforms by scale and forwards pointer
 * clicks through two callbacks. onPreCheckClick fires on every click, while onClick fires only
 * when the tab is not already selected. Neither callback changes the selected state; only
 * SetSelect does.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using UnityEngine.EventSystems;

public class UITab : MonoBehaviour, IPointerClickHandler
{
    public Transform[] onTransArr;
    public Transform[] offTransArr;
    //panelTrans用于改当前tab对应状态的时候，可以设置其他ui上的控件状态
    public Transform panelTrans;
    public bool isSelected { get; private set; }
    public int index { get; set; }

    public Action<UITab> onPreCheckClick { get; set; }

    public Action<UITab> onClick { get; set; }

    //直接调用跳转，不重复触发点击事件
    public virtual void SetSelect(bool isSelect)
    {
        isSelected = isSelect;
        // Each target is optional; a null array or panel is skipped.
        if (onTransArr != null)
        {
            for (int i = 0; i < onTransArr.Length; i++)
            {
                onTransArr[i].SetActiveByScale(isSelect);
            }
        }
        if (offTransArr != null)
        {
            for (int i = 0; i < offTransArr.Length; i++)
            {
                offTransArr[i].SetActiveByScale(!isSelect);
            }
        }
        if (panelTrans != null)
        {
            panelTrans.SetActiveByScale(isSelect);
        }
    }


    #region callback handlers

    void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
    {
        if (onPreCheckClick != null)
        {
            onPreCheckClick(this);
        }
        // A selected tab ignores further clicks, but only after the pre-check callback has run.
        if (isSelected)
        {
            return;
        }
        if (onClick != null)
        {
            onClick(this);
        }
    }

    #endregion
}
