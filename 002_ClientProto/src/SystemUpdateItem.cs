/*
 * Toggles the fill and bomb item modes from their button clicks and keeps them mutually exclusive:
 * arming one disarms the other, and every flag change is broadcast as a select-item event. A
 * toggle click is ignored while that item's count is zero. A mode left armed when its count
 * reaches zero is switched off the next time this system runs. SystemPaintGrid reads these flags
 * and lowers the counts, so the two systems share state only through ComponentConfig and
 * ComponentItem.
 */
using UnityEngine;
using Libra.Runtime.ECS;

public class SystemUpdateItem : LIBSystem
{
    /// <summary>
    /// The first event carries the main change and the second carries the item turned off as a side
    /// effect, so both can be broadcast in one frame without overwriting each other.
    /// </summary>
    private EventSelectItem m_EventSelectItem1 = new EventSelectItem();
    private EventSelectItem m_EventSelectItem2 = new EventSelectItem();

    public SystemUpdateItem()
    { }

    protected override void OnHandleCacheEntity(LIBEntity entity)
    { }

    protected override void OnTraverseEntity(LIBEntity entity, float deltaTime)
    { }

    protected override void OnUpdate(float deltaTime)
    {
        // 处理自动填充
        if(LIBComponentSingleton<ComponentInput>.Ins.triggerItemFillClicked.on && LIBComponentSingleton<ComponentItem>.Ins.itemFillCount > 0)
        {
            // 自动填充开关
            LIBComponentSingleton<ComponentConfig>.Ins.enableItemFill = !LIBComponentSingleton<ComponentConfig>.Ins.enableItemFill;
            m_EventSelectItem1.itemType = PaintItemType.Fill;
            m_EventSelectItem1.selected = LIBComponentSingleton<ComponentConfig>.Ins.enableItemFill;
            BroadcastEvent(ECSGlobal.EVENT_SELECT_ITEM,m_EventSelectItem1);

            // Turning fill on forces bomb off; when fill is turned off, bomb is normally already
            // off and this block does nothing.
            if(LIBComponentSingleton<ComponentConfig>.Ins.enableItemBomb)
            {
                LIBComponentSingleton<ComponentConfig>.Ins.enableItemBomb = false;
                m_EventSelectItem2.itemType = PaintItemType.Bomb;
                m_EventSelectItem2.selected = false;
                BroadcastEvent(ECSGlobal.EVENT_SELECT_ITEM,m_EventSelectItem2);
            }
        }
        // 道具个数不足重置状态
        if(LIBComponentSingleton<ComponentItem>.Ins.itemFillCount == 0 && LIBComponentSingleton<ComponentConfig>.Ins.enableItemFill)
        {
            // Example: fill is armed with one use left. A fill drops itemFillCount to 0, so here
            // the flag is cleared and a deselect is broadcast.
            LIBComponentSingleton<ComponentConfig>.Ins.enableItemFill = false;
            m_EventSelectItem1.itemType = PaintItemType.Fill;
            m_EventSelectItem1.selected = LIBComponentSingleton<ComponentConfig>.Ins.enableItemFill;
            BroadcastEvent(ECSGlobal.EVENT_SELECT_ITEM,m_EventSelectItem1);
        }

        // 处理道具自动炸弹
        if(LIBComponentSingleton<ComponentInput>.Ins.triggerItemBombClicked.on && LIBComponentSingleton<ComponentItem>.Ins.itemBombCount > 0)
		{
		    // Mirrors the fill toggle. Because it runs after the fill block, a frame with both
		    // clicks and stock of both ends with bomb armed and fill off.
		    LIBComponentSingleton<ComponentConfig>.Ins.enableItemBomb = !LIBComponentSingleton<ComponentConfig>.Ins.enableItemBomb;
            m_EventSelectItem1.itemType = PaintItemType.Bomb;
            m_EventSelectItem1.selected = LIBComponentSingleton<ComponentConfig>.Ins.enableItemBomb;
            BroadcastEvent(ECSGlobal.EVENT_SELECT_ITEM,m_EventSelectItem1);
            
            if(LIBComponentSingleton<ComponentConfig>.Ins.enableItemFill)
            {
                LIBComponentSingleton<ComponentConfig>.Ins.enableItemFill = false;
                m_EventSelectItem2.itemType = PaintItemType.Fill;
                m_EventSelectItem2.selected = false;
                BroadcastEvent(ECSGlobal.EVENT_SELECT_ITEM,m_EventSelectItem2);
            }
		}
        // 道具个数不足重置状态
        if(LIBComponentSingleton<ComponentItem>.Ins.itemBombCount == 0 && LIBComponentSingleton<ComponentConfig>.Ins.enableItemBomb)
        {
            // Same reset as for fill, covering a bomb count that reached zero while the bomb mode
            // was still armed.
            LIBComponentSingleton<ComponentConfig>.Ins.enableItemBomb = false;
            m_EventSelectItem1.itemType = PaintItemType.Bomb;
            m_EventSelectItem1.selected = LIBComponentSingleton<ComponentConfig>.Ins.enableItemBomb;
            BroadcastEvent(ECSGlobal.EVENT_SELECT_ITEM,m_EventSelectItem1);
        }
    }
}
