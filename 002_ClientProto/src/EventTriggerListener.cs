/*
 * Adds click and drag listener components to a GameObject on demand and also acts as the plain
 * click listener itself. Each static getter looks the component up before adding one, so repeated
 * calls on the same object share one instance.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 点击监听：挂在任意界面对象上，点到时以该对象回调 onClick。
/// </summary>
public class EventTriggerListener : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// onClick is a public field, not an event, so assigning it with = replaces whatever handler
    /// was set before.
    /// </summary>
    public Action<GameObject> onClick;

    /// <summary>
    /// The object's listener, added on first use.
    /// </summary>
    public static EventTriggerListener Get(GameObject go)
    {
        EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
        if (listener == null)
        {
            listener = go.AddComponent<EventTriggerListener>();
        }
        return listener;
    }

    /// <summary>
    /// Uses the same find-or-add pattern; ForceEnableClickEvent calls it to subscribe to its target
    /// with +=.
    /// </summary>
    public static EventTriggerClickListener GetClickEvent(GameObject go)
    {
        EventTriggerClickListener listener = go.GetComponent<EventTriggerClickListener>();
        if (listener == null)
        {
            listener = go.AddComponent<EventTriggerClickListener>();
        }
        return listener;
    }

    public static EventTriggerDragListener GetDragEvent(GameObject go)
    {
        EventTriggerDragListener listener = go.GetComponent<EventTriggerDragListener>();
        if (listener == null)
        {
            listener = go.AddComponent<EventTriggerDragListener>();
        }
        return listener;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (onClick != null)
        {
            onClick(gameObject);
        }
    }
}
