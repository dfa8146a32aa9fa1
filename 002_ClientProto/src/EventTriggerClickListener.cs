/*
 * Unity's EventSystem calls OnPointerClick on a click over this object. Because onClick is an
 * event, other code can only add or remove handlers.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 点击事件：监听者用 += 加入，点到时以该对象回调。
/// </summary>
public class EventTriggerClickListener : MonoBehaviour, IPointerClickHandler
{
    public event Action<GameObject> onClick;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }
}
