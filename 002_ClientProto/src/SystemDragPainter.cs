/*
 * Broadcasts painter pan amounts on each update. While sliding is enabled, it scrolls
 * automatically when the pointer is near a screen edge. Otherwise, when a painter drag is
 * triggered, it forwards that drag, turns the magnifier off and feeds back a decayed copy so the
 * pan coasts to a stop.
 */
using Libra.Runtime.ECS;
using UnityEngine;

public class SystemDragPainter : LIBSystem {
    private EventPainterDraged m_EventPainterDraged = new EventPainterDraged();

    protected override void OnHandleCacheEntity(LIBEntity entity) {}
    protected override void OnTraverseEntity(LIBEntity entity, float deltaTime) {}
    protected override void OnUpdate(float deltaTime)
    {
        if (ComponentConfig.Ins.enableSlide)
        {
            var mouseX = ComponentInput.Ins.mouseInfo.mouseX;
            var mouseY = ComponentInput.Ins.mouseInfo.mouseY;
            // The edge zone is within 25% of the width from either side or 35% of the height from
            // top or bottom; with width 1000, mouseX 200 gives 0.2 and scrolls.
            if (Mathf.Min(mouseX / Screen.width, (Screen.width - mouseX) / Screen.width) < 0.25f || 
                Mathf.Min(mouseY / Screen.height, (Screen.height - mouseY) / Screen.height) < 0.35f)
            {
                // sliding
                Vector2 scrollDelta = new Vector2(Screen.width * 0.5f - mouseX, Screen.height * 0.5f - mouseY).normalized * 0.002f;

                // The step points from the pointer toward the screen centre with a fixed length of
                // 0.002, so speed does not depend on how deep the pointer is in the zone.
                this.m_EventPainterDraged.dragedX = scrollDelta.x;
                this.m_EventPainterDraged.dragedY = scrollDelta.y;
                this.BroadcastEvent(ECSGlobal.EVENT_PAINTER_DRAGED, this.m_EventPainterDraged);
            }
        }
        else if (ComponentInput.Ins.triggerPainterDraged.on)
        {
            ComponentConfig.Ins.disableMagnifier = true;
            var dragedX = ComponentInput.Ins.painterDragedX;
            var dragedY = ComponentInput.Ins.painterDragedY;
            this.m_EventPainterDraged.dragedX = dragedX;
            this.m_EventPainterDraged.dragedY = dragedY;
            this.BroadcastEvent(ECSGlobal.EVENT_PAINTER_DRAGED, this.m_EventPainterDraged);

            // Each pass shrinks the drag by 10% and feeds it back while either part exceeds 0.001;
            // a drag of 0.01 drops to about 0.00098 after 22 multiplications.
            dragedX *= 0.9f;
            dragedY *= 0.9f;
            if (Mathf.Abs(dragedX) > 0.001f || Mathf.Abs(dragedY) > 0.001f)
            {
                ComponentInput.Ins.DragPainter(dragedX, dragedY);
            }
        }
    }
}
