/*
 * EventSystem calls OnDrag once per pointer move while a drag is under way. eventData.delta is
 * that move in screen pixels, so summing the calls gives the whole drag.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 拖动事件：拖动该对象时以每次的位移回调 onDrag。
/// </summary>
public class EventTriggerDragListener : MonoBehaviour, IDragHandler
{
    public event Action<GameObject, Vector2> onDrag;

    public void OnDrag(PointerEventData eventData)
    {
        if (onDrag != null)
        {
            onDrag(gameObject, eventData.delta);
        }
    }
}
