/*
 * Numbers the game events and defines the payload classes sent with them. Ids are handed out by
 * EventID++ in field order, so EVENT_PAINT_GRID is 0 and EVENT_USE_ITEM is 10. Inserting or
 * reordering a field shifts every later id.
 */
using System.Collections.Generic;
using UnityEngine;

public class ECSGlobal
{
    /// <summary>
    /// Holds 11 once all the ids have been assigned; changing it afterwards does not change any id
    /// already read.
    /// </summary>
    public static int EventID = 0;
    public static readonly int EVENT_PAINT_GRID = EventID++;
    public static readonly int EVENT_VIEW_SIZE_CHANGED = EventID++;
    public static readonly int EVENT_PAINTER_DRAGED = EventID++;
    public static readonly int EVENT_ENABLE_MAGNIFIER = EventID++;
    public static readonly int EVENT_MOVE_MAGNIFIER = EventID++;
    public static readonly int EVENT_DISABLE_MAGNIFIER = EventID++;
    public static readonly int EVENT_SELECT_BRUSH = EventID++;
    public static readonly int EVENT_HIGHLIGHT_GRID = EventID++;
    public static readonly int EVENT_GAME_OVER = EventID++;
    public static readonly int EVENT_SELECT_ITEM = EventID++;
    public static readonly int EVENT_USE_ITEM = EventID++;

}

public class EventPaintGrid
{
    public List<GridInfoPos> gridInfoPosList;
    public List<Color> brushColorList;
}

public class EventViewSizeChanged
{
    public float sizeChangedValue;
}

public class EventPainterDraged
{
    public float dragedX;
    public float dragedY;
}

public class EventMagnifier
{
    public GridInfoPos gridInfoPos;
}

public class EventSelectBrush
{
    public int brushID;
}

/// <summary>
/// Carries the grid positions to highlight, as Vector2 values.
/// </summary>
public class EventHighLightGrid
{
    public List<Vector2> posList;
}

/// <summary>
/// The selected flag tells listeners whether the item was chosen or released.
/// </summary>
public class EventSelectItem
{
    public PaintItemType itemType;
    public bool selected;
}

public class EventUseItem
{
    public PaintItemType itemType;
}
