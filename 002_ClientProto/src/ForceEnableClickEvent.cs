using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 强制点击：挂在引导的遮罩上，只有点到目标的点击能穿过去，点到时回调 onClickTarget。
/// <para>A click on the mask goes on to the target when the target is under the pointer; any
/// other click stops at the mask.</para>
/// </summary>
public class ForceEnableClickEvent : MonoBehaviour, IPointerClickHandler
{
    public GameObject targetClickObj;
    public Action onClickTarget;

    private EventTriggerClickListener m_TargetListener;

    void Start()
    {
        m_TargetListener = EventTriggerListener.GetClickEvent(targetClickObj);
        m_TargetListener.onClick += _OnClickTarget;
    }

    /// <summary>
    /// The mask is pooled and reused, so the component goes with the step it served.
    /// </summary>
    void OnDisable()
    {
        if (m_TargetListener != null)
        {
            m_TargetListener.onClick -= _OnClickTarget;
        }
        Destroy(this);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventData, results);
        foreach (RaycastResult result in results)
        {
            if (result.gameObject == null || !result.gameObject.transform.IsChildOf(targetClickObj.transform))
            {
                continue;
            }
            for (Transform t = result.gameObject.transform; t != null; t = t.parent)
            {
                IPointerClickHandler[] handlers = t.GetComponents<IPointerClickHandler>();
                if (handlers.Length > 0)
                {
                    foreach (IPointerClickHandler handler in handlers)
                    {
                        handler.OnPointerClick(eventData);
                    }
                    return;
                }
            }
        }
    }

    void _OnClickTarget(GameObject obj)
    {
        if (onClickTarget != null)
        {
            onClickTarget();
        }
    }
}
