/*
 * Drives a guide screen module. On init it finds the grid layout and the NextStep button inside
 * it, and wires the button to invoke the caller-supplied onCancel action. On every show it snaps
 * the grid's anchored position back to zero, so the guide opens at its origin.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class GuidePanel : AppModule
{
    private Transform _mainUI; 

    private GridLayoutGroup _layoutGroup;
    private Button _nextStep;
    public Action onCancel;

    protected override void OnInit()
    {
        _mainUI = this.transform;

        _layoutGroup = _mainUI.Find("GuideBG/TopPanel/Mask/Grid").GetComponent<GridLayoutGroup>();
        _nextStep = _mainUI.Find("GuideBG/TopPanel/Mask/Grid/Part3/NextStep").GetComponent<Button>();
        // The lambda reads onCancel only at click time, so the action may be assigned after
        // OnInit, but it must be set before the first click.
        _nextStep.onClick.AddListener(()=>
        {
            onCancel();
        });
        AddEventListener();
    }

    protected override void OnShow()
    {
        base.OnShow();

        _layoutGroup.transform.GetComponent<RectTransform>().anchoredPosition =  Vector2.zero;
    }

    protected override void OnDispose()
    {
        RemoveEventListener();
    }

    private void OnNextStepBtnClick()
    {

    }

    private void AddEventListener()
    {

    }

    private void RemoveEventListener()
    {

    }
}
