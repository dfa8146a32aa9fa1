/*
 * Singleton ECS component into which input is recorded so that systems can process it later. Each
 * input method turns on a Trigger and stores the value that goes with it, such as a drag delta, a
 * brush id, a view size or a grid position. Grid presses also track when a press on the current
 * cell began. A slide stores the list of cells passed over.
 */
using UnityEngine;
using System.Collections.Generic;
using Libra;
using Libra.Runtime.ECS;

[ECSComponent]
public class ComponentInput : LIBComponentSingleton<ComponentInput>
{
    public Trigger triggerPainterDraged;
    public float painterDragedX { get; private set; }
    public float painterDragedY { get; private set; }
    /// <summary>
    /// The delta is stored as given, and a later drag in the same frame overwrites the earlier one.
    /// </summary>
    public void DragPainter(float deltaX, float deltaY)
    {
        triggerPainterDraged.on = true;
        painterDragedX = deltaX;
        painterDragedY = deltaY;
    }

    public Trigger triggerItemFillClicked;
    public void ClickItemFill()
    {
        triggerItemFillClicked.on = true;
    }

    public Trigger triggerItemBombClicked;
    public void ClickItemBomb()
    {
        triggerItemBombClicked.on = true;
    }

    public Trigger triggerBrushButtonClicked;
    public Trigger triggerViewSizeChanged;
    public int brushID { get; private set; }
    public void ClickBrushButton(int brushID)
    {
        triggerBrushButtonClicked.on = true;
        this.brushID = brushID;
    }

    public float viewSizeChangedValue { get; private set; }
    public void ChangeViewSize(float value)
    {
        triggerViewSizeChanged.on = true;
        viewSizeChangedValue = value;
    }

    public Trigger triggerGridClicked;
    /// <summary>
    /// The clicked cell goes into mouseInfo, which is also written by the press methods, so the
    /// latest click or press decides its value.
    /// </summary>
    public void ClickGrid(GridInfoPos gridInfoPos)
    {
        triggerGridClicked.on = true;
        mouseInfo = gridInfoPos;
    }
    public Trigger triggerGridSlided;
    public bool isGridPressed;
    public float gridPressStartTime { get; private set; }

    /// <summary>
    /// Every press or release cancels a pending slide by turning triggerGridSlided off.
    /// </summary>
    public void PressGrid(bool press)
    {
        isGridPressed = press;
        triggerGridSlided.on = false;
    }

    /// <summary>
    /// The press start time restarts only when the pressed cell changes or the press state changes.
    /// For example, held at (3,4) and pressed again at (3,4) keeps the old time, while moving to
    /// (3,5) restarts it. mouseInfo is updated after the comparison so that the comparison sees the
    /// previous cell.
    /// </summary>
    public void PressGrid(bool press, GridInfoPos gridInfoPos)
    {
        if (press)
        {
            if (mouseInfo.x != gridInfoPos.x || mouseInfo.y != gridInfoPos.y || isGridPressed != press)
            {
                gridPressStartTime = Time.time;
            }
        }
        PressGrid(press);
        mouseInfo = gridInfoPos;
    }

    public GridInfoPos mouseInfo { get; private set; }
    public List<GridInfoPos> slideMouseInfoList { get; private set; }
    /// <summary>
    /// The list is kept by reference, so the caller must not reuse it while the slide is pending.
    /// </summary>
    public void SlideGrid(List<GridInfoPos> list)
    {
        triggerGridSlided.on = true;
        slideMouseInfoList = list;
    }
}
