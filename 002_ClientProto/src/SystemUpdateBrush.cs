/*
 * When a brush button click is reported, it accepts the requested brush only if it lies between 1
 * and the number of colours. It then stores the brush in ComponentBrush and broadcasts the
 * selection. With highlighting on, it also broadcasts the positions recorded for that brush.
 */
using UnityEngine;
using Libra.Runtime.ECS;

public class SystemUpdateBrush : LIBSystem
{
    private EventSelectBrush m_EventSelectBrush = new EventSelectBrush();
    private EventHighLightGrid m_EventHighLightGrid = new EventHighLightGrid();

    public SystemUpdateBrush()
    { }

    protected override void OnHandleCacheEntity(LIBEntity entity)
    { }

    protected override void OnTraverseEntity(LIBEntity entity, float deltaTime)
    { }

    protected override void OnUpdate(float deltaTime)
    {
        // 处理笔刷选择
        if(LIBComponentSingleton<ComponentInput>.Ins.triggerBrushButtonClicked.on)
        {
            int brushID = LIBComponentSingleton<ComponentInput>.Ins.brushID;
            // 判断当前选择的颜色在所有颜色绑定元素的范围之内
            int lens = LIBComponentSingleton<ComponentColors>.Ins.colors.Length;
            // Brush IDs are 1-based: with 8 colours, IDs 1 to 8 are accepted, while 0 or 9 are
            // dropped and the current brush stays as it was.
            if(brushID > 0 && brushID <= lens)
            {
                LIBComponentSingleton<ComponentBrush>.Ins.brushID = brushID;
                // 触发事件
                m_EventSelectBrush.brushID = brushID;
                BroadcastEvent(ECSGlobal.EVENT_SELECT_BRUSH,m_EventSelectBrush);
                // 触发笔刷绘制高亮
                if(SingletonBase<SettingModel>.Ins.HighlightIsOn)
                {
                    m_EventHighLightGrid.posList = LIBComponentSingleton<ComponentPainter>.Ins.brushIDPosDic[brushID];
                    BroadcastEvent(ECSGlobal.EVENT_HIGHLIGHT_GRID,m_EventHighLightGrid);
                }
            }
        }
    }
}
