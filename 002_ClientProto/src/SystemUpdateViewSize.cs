/*
 * When a view-size change is reported, it sets disableMagnifier and broadcasts the change amount
 * in a reused event. The flag stops SystemPaintGrid from entering slide mode until the grid press
 * is released.
 */
using UnityEngine;
using Libra.Runtime.ECS;

public class SystemUpdateViewSize : LIBSystem
{
    private EventViewSizeChanged m_EventViewSize = new EventViewSizeChanged();

    public SystemUpdateViewSize()
    { }

    protected override void OnHandleCacheEntity(LIBEntity entity)
    { }

    protected override void OnTraverseEntity(LIBEntity entity, float deltaTime)
    { }

    protected override void OnUpdate(float deltaTime)
    {
        // 处理视角变更
        if(LIBComponentSingleton<ComponentInput>.Ins.triggerViewSizeChanged.on)
        {
            LIBComponentSingleton<ComponentConfig>.Ins.disableMagnifier = true;
            m_EventViewSize.sizeChangedValue = LIBComponentSingleton<ComponentInput>.Ins.viewSizeChangedValue;
            BroadcastEvent(ECSGlobal.EVENT_VIEW_SIZE_CHANGED,m_EventViewSize);
        }
    }
}
