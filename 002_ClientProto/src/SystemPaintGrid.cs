/*
 * Turns grid input into cell paints each frame for a grid whose cells each carry a target brush
 * and a current brush in ComponentPainter. Holding a press for more than 0.45 seconds enters slide
 * mode, unless SystemUpdateViewSize has set disableMagnifier. Slide mode moves the magnifier when
 * that setting is on, then paints either the batch in slideMouseInfoList or the single cell under
 * the pointer when that cell changes. A click paints one cell or runs the armed bomb or fill item.
 * Every path goes through _SetGrid, which queues positions and colours that _RefreshGridPos
 * broadcasts in one paint event before checking for a win.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Libra.Runtime.ECS;

public class SystemPaintGrid : LIBSystem
{
    /// <summary>
    /// Event objects are reused for every broadcast instead of allocated per frame, so each send
    /// overwrites the fields a listener saw last time.
    /// </summary>
    private EventPaintGrid m_EventPaintGrid = new EventPaintGrid();
    private EventMagnifier m_EventMagnifier = new EventMagnifier();
    private EventUseItem m_EventUseItem = new EventUseItem();
    
    /// <summary>
    /// Parallel lists in which colour i belongs to position i. _SetGrid fills them, _Reset clears
    /// them, and the paint event receives them by reference.
    /// </summary>
    private List<GridInfoPos> m_GridInfoPosList = new List<GridInfoPos>();
    private List<Color> m_BrushColorList = new List<Color>();
    // Cell under the pointer on the previous slide frame; -1 when slide mode has just started.
    private int m_LastSlideX = -1;
    private int m_LastSlideY = -1;

    public SystemPaintGrid()
    { }

    protected override void OnHandleCacheEntity(LIBEntity entity)
    { }

    protected override void OnTraverseEntity(LIBEntity entity, float deltaTime)
    { }

    protected override void OnUpdate(float deltaTime)
    {
        // 处理放大镜
        if(LIBComponentSingleton<ComponentInput>.Ins.isGridPressed)
        {
            // 在一定时间之后开始触发放大镜
            if(!LIBComponentSingleton<ComponentConfig>.Ins.enableSlide && Time.time - LIBComponentSingleton<ComponentInput>.Ins.gridPressStartTime > 0.45f && !LIBComponentSingleton<ComponentConfig>.Ins.disableMagnifier)
            {
                // Resetting the last cell to -1 guarantees the first slide frame differs from any
                // real cell, so the cell under the pointer is painted immediately.
                LIBComponentSingleton<ComponentConfig>.Ins.enableSlide = true;
                m_LastSlideX = -1;
                m_LastSlideY = -1;
                if(SingletonBase<SettingModel>.Ins.MagnifierIsOn)
                {
                    m_EventMagnifier.gridInfoPos = LIBComponentSingleton<ComponentInput>.Ins.mouseInfo;
                    BroadcastEvent(ECSGlobal.EVENT_ENABLE_MAGNIFIER, m_EventMagnifier);
                }
            }
        }
        else
        {
            // 重置 disableMagnifier 表示已经可以进行下次操作
            LIBComponentSingleton<ComponentConfig>.Ins.disableMagnifier = false;
        }
        // 禁止滑动
        if(LIBComponentSingleton<ComponentConfig>.Ins.enableSlide && !LIBComponentSingleton<ComponentInput>.Ins.isGridPressed)
        {
            // Releasing the press ends slide mode; the else branch above has already cleared
            // disableMagnifier this frame, so the next press can start slide mode again.
            LIBComponentSingleton<ComponentConfig>.Ins.enableSlide = false;
            if(SingletonBase<SettingModel>.Ins.MagnifierIsOn)
            {
                BroadcastEvent(ECSGlobal.EVENT_DISABLE_MAGNIFIER, null);
            }
        }
        // 开启滑动
        if(LIBComponentSingleton<ComponentConfig>.Ins.enableSlide)
        {
            // Cleared first so the broadcast at the end of this block carries only this frame's
            // slide changes.
            _Reset();
            // 滑动放大镜
            if(SingletonBase<SettingModel>.Ins.MagnifierIsOn)
            {
                m_EventMagnifier.gridInfoPos = LIBComponentSingleton<ComponentInput>.Ins.mouseInfo;
                BroadcastEvent(ECSGlobal.EVENT_MOVE_MAGNIFIER, m_EventMagnifier);
            }
            // 处理点击滑动
            if(LIBComponentSingleton<ComponentInput>.Ins.triggerGridSlided.on)
            {
                // A reported batch of slid cells takes priority, and the single-cell check is
                // skipped for this frame.
                _SlideGrid();
            }
            // 处理拖拽滑动
            else if(LIBComponentSingleton<ComponentInput>.Ins.mouseInfo.x != m_LastSlideX || LIBComponentSingleton<ComponentInput>.Ins.mouseInfo.y != m_LastSlideY)
            {
                // Painting only when the pointer reaches a new cell stops a held finger from
                // repainting and vibrating on the same cell every frame.
                _PaintGrid();
            }
            // Stored after painting so the next frame compares against this frame's cell.
            m_LastSlideX = LIBComponentSingleton<ComponentInput>.Ins.mouseInfo.x;
            m_LastSlideY = LIBComponentSingleton<ComponentInput>.Ins.mouseInfo.y;
            _RefreshGridPos();
        }
        // 处理点击
        if(LIBComponentSingleton<ComponentInput>.Ins.triggerGridClicked.on)
        {
            // Slide changes from this frame were already broadcast above, so clearing here only
            // keeps them out of the click's batch.
            _Reset();
            // 使用炸弹道具
            if(LIBComponentSingleton<ComponentConfig>.Ins.enableItemBomb)
            {
                // Bomb is checked before fill, so it wins if both item flags are ever set
                // together.
                _UseItemBomb();
            }
            // 使用自动填充道具
            else if(LIBComponentSingleton<ComponentConfig>.Ins.enableItemFill)
            {
                _UseItemFill();
            }
            // 普通点击
            else
            {
                _PaintGrid();
            }
            _RefreshGridPos();
        }
    }

    /// <summary>
    /// Sets one cell to brushID and queues it for drawing, returning true only when the brush is
    /// not that cell's target. It changes nothing and returns false when brushID is 0 or below,
    /// when the cell's target is 0 or below, or when the cell already holds its target, so correct
    /// cells are never overwritten and gridRemain drops once per cell. Example: a cell with target
    /// 3 and current 0 painted with brush 3 becomes 3, gridRemain falls by 1, and it returns false.
    /// Painted with brush 2 instead, it becomes 2, is queued at half alpha, and returns true.
    /// </summary>
    private bool _SetGrid(GridInfoPos pos,int brushID)
    {
        bool isError = false;
        GridInfoBrush gridInfoBrush = LIBComponentSingleton<ComponentPainter>.Ins.gridInfoBrushs[pos.x,pos.y];
        if(brushID > 0 && gridInfoBrush.targetBrushID > 0 && gridInfoBrush.targetBrushID != gridInfoBrush.currBrushID)
        {
            // 处理当前笔刷索引
            LIBComponentSingleton<ComponentPainter>.Ins.gridInfoBrushs[pos.x,pos.y].currBrushID = brushID;
            // 处理颜色索引
            Color brushColor = LIBComponentSingleton<ComponentColors>.Ins.colors[brushID - 1];
            // 处理是否填充正确
            if(LIBComponentSingleton<ComponentPainter>.Ins.gridInfoBrushs[pos.x,pos.y].targetBrushID == brushID)
            {
                // 处理剩余数；填充正确
                LIBComponentSingleton<ComponentPainter>.Ins.gridRemain -= 1;
            }
            else
            {
                // 透明颜色；填充错误
                brushColor.a = 0.5f;
                // Half alpha marks the wrong fill on screen while still recording the cell as
                // painted with that brush.
                isError = true;
            }
            // 添加实体通知
            m_GridInfoPosList.Add(pos);
            m_BrushColorList.Add(brushColor);
        }

        return isError;
    }

    private void _PaintGrid()
    {
        int brushID = LIBComponentSingleton<ComponentBrush>.Ins.brushID;
        // The result chooses the vibration setting to check. Error shading covers wrong fills;
        // filling shading covers everything else, including a click that changed nothing.
        if(_SetGrid(LIBComponentSingleton<ComponentInput>.Ins.mouseInfo,brushID))
        {
            if(SingletonBase<SettingModel>.Ins.ErrorShadingIsOn)
                Handheld.Vibrate();
        }
        else
        {
            if(SingletonBase<SettingModel>.Ins.FillingShadingIsOn)
                Handheld.Vibrate();
        }
    }

    private void _SlideGrid()
    {
        bool isError = false;
        List<GridInfoPos> slideGirdInfosPos = LIBComponentSingleton<ComponentInput>.Ins.slideMouseInfoList;
        int brushID = LIBComponentSingleton<ComponentBrush>.Ins.brushID;
        for(int i = 0,max = slideGirdInfosPos.Count; i < max; ++i)
        {
            // Any wrong cell in the batch counts the whole slide as an error, giving at most one
            // vibration per frame.
            if(_SetGrid(slideGirdInfosPos[i],brushID))
                isError = true;
        }

        if(isError)
        {
            if(SingletonBase<SettingModel>.Ins.ErrorShadingIsOn)
                Handheld.Vibrate();
        }
        else
        {
            if(SingletonBase<SettingModel>.Ins.FillingShadingIsOn)
                Handheld.Vibrate();
        }
    }

    private void _UseItemBomb()
    {
        float bombRadius = 7f;
        // 当前点击位置
        GridInfoPos gridInfoPos = LIBComponentSingleton<ComponentInput>.Ins.mouseInfo;
        GridInfoBrush currGridInfoBrush = LIBComponentSingleton<ComponentPainter>.Ins.gridInfoBrushs[gridInfoPos.x,gridInfoPos.y];
        // 如果是正确的格子不做任何处理
        if(currGridInfoBrush.currBrushID != currGridInfoBrush.targetBrushID)
        {
            // Each cell returned around the click is set to its own target, so the bomb can only
            // fill correctly; only coordinates passing HasValidBrush are touched.
            List<Vector2> coords = Libra.Grid.CheckCircle(1,true,gridInfoPos.x,gridInfoPos.y,bombRadius);
            GridInfoBrush[,] gridInfoBrushs =  LIBComponentSingleton<ComponentPainter>.Ins.gridInfoBrushs;
            for(int i = 0,max = coords.Count; i < max; ++i)
            {
                int x = (int)coords[i].x;
                int y = (int)coords[i].y;
                if(LIBComponentSingleton<ComponentPainter>.Ins.HasValidBrush(x,y))
                {
                    // A new position is built per cell because _SetGrid queues the position object
                    // it receives.
                    var gip = new GridInfoPos(x,y,0,0,0,0);
                    _SetGrid(gip,gridInfoBrushs[x,y].targetBrushID);
                }
            }
            // The item is spent only when the clicked cell was not already correct; tapping a
            // correct cell uses nothing and broadcasts nothing.
            LIBComponentSingleton<ComponentItem>.Ins.itemBombCount -= 1;
            // 使用道具
            m_EventUseItem.itemType = PaintItemType.Bomb;
            BroadcastEvent(ECSGlobal.EVENT_USE_ITEM,m_EventUseItem);
        }
    }

    private void _UseItemFill()
    {
        GridInfoPos gridInfoPos = LIBComponentSingleton<ComponentInput>.Ins.mouseInfo;
        int x = gridInfoPos.x;
        int y = gridInfoPos.y;
        // The clicked cell's target brush defines the region: the fill spreads through four-way
        // neighbours sharing that target and sets each to it.
        int targetBrushID = LIBComponentSingleton<ComponentPainter>.Ins.gridInfoBrushs[x,y].targetBrushID;
        int currBrushID = LIBComponentSingleton<ComponentPainter>.Ins.gridInfoBrushs[x,y].currBrushID;
        // 点击的不是正确颜色，然后进行区域填充
        if(targetBrushID != currBrushID)
        {
            // An explicit stack instead of recursion keeps large regions off the call stack; 5000
            // is only the initial capacity.
            Stack<GridInfoPos> pointStack = new Stack<GridInfoPos>(5000);
            HashSet<GridInfoPos> recordHashSet = new HashSet<GridInfoPos>();
            pointStack.Push(gridInfoPos);
            // A position is recorded the first time it is seen, whether or not it is pushed, so a
            // position already in the set is not examined again.
            recordHashSet.Add(gridInfoPos);
            GridInfoPos[] poss = new GridInfoPos[4];
            while(pointStack.Count > 0)
            {
                var point = pointStack.Pop();
                int tempx = point.x;
                int tempy = point.y;
                var tempGridInfoBrush = LIBComponentSingleton<ComponentPainter>.Ins.gridInfoBrushs[tempx,tempy];
                // 满足条件，填充颜色，添加操作缓存，检测下一步
                if(tempGridInfoBrush.targetBrushID == targetBrushID)
                {
                    // Cells already correct are left alone by _SetGrid but still let the fill
                    // spread through them.
                    _SetGrid(point,targetBrushID);
                    // 检测点上方颜色，下方颜色，左方颜色，右方颜色
                    poss[0] = new GridInfoPos(tempx + 1,tempy);
                    poss[1] = new GridInfoPos(tempx - 1,tempy);
                    poss[2] = new GridInfoPos(tempx,tempy - 1);
                    poss[3] = new GridInfoPos(tempx,tempy + 1);
                    // Neighbours that fail HasValidBrush are marked as seen but never pushed,
                    // which keeps the spread inside valid cells.
                    for(int i = 0,max = poss.Length; i < max; ++i)
                    {
                        GridInfoPos curPoint = poss[i];
                        if(!recordHashSet.Contains(curPoint))
                        {
                            recordHashSet.Add(curPoint);
                            if(LIBComponentSingleton<ComponentPainter>.Ins.HasValidBrush(curPoint.x,curPoint.y))
                            {
                                pointStack.Push(curPoint);
                            }
                        }
                    }
                }
            }
            // One fill is spent per use however many cells changed; at zero, SystemUpdateItem
            // switches the fill mode off.
            LIBComponentSingleton<ComponentItem>.Ins.itemFillCount -= 1;
            // 使用道具
            m_EventUseItem.itemType = PaintItemType.Fill;
            BroadcastEvent(ECSGlobal.EVENT_USE_ITEM,m_EventUseItem);
        }
    }

    // 检测胜利条件
    private void _CheckWin()
    {
        // 游戏结束
        if(LIBComponentSingleton<ComponentPainter>.Ins.gridRemain == 0)
        {
            // Reached only from _RefreshGridPos, so the game-over event follows the paint event in
            // the same frame whose changes left no cells remaining.
            BroadcastEvent(ECSGlobal.EVENT_GAME_OVER,null);
        }
    }

    private void _RefreshGridPos()
    {
        // Nothing is broadcast when no cell changed, as for a repeat paint of a correct cell.
        if(m_GridInfoPosList.Count > 0)
        {
            // 触发绘制
            m_EventPaintGrid.gridInfoPosList = m_GridInfoPosList;
            // Both lists are passed by reference rather than copied, so the next _Reset clears the
            // same lists the event holds.
            m_EventPaintGrid.brushColorList = m_BrushColorList;
            BroadcastEvent(ECSGlobal.EVENT_PAINT_GRID,m_EventPaintGrid);
            // 检测胜利条件
            _CheckWin();
        }
    }

    private void _Reset()
    {
        // Both lists are cleared together to keep their indices aligned.
        m_GridInfoPosList.Clear();
        m_BrushColorList.Clear();
    }
}
