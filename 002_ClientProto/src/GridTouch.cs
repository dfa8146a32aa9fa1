/*
 * Turns pointer input over a grid-mapped surface into cell-level callbacks. Each frame, Update
 * first handles a two-finger pinch as a stretch amount, then the primary mouse button or touch.
 * Button-down seeds the current cell. Holding reports pixel drags, the pressed cell and any cells
 * crossed since the last frame. Release reports a click if the pointer barely moved. Cells come
 * from raycasting the camera ray against colliders and scaling the hit's x and y into gridWidth by
 * gridHeight cells. All six callbacks are called directly, so each must be set before input
 * arrives.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using Libra;

public class GridTouch : MonoBehaviour
{
    /// <summary>
    /// Number of cells across and up; Painter sets both to the foreground texture size, so one cell
    /// is one texel.
    /// </summary>
    public int gridWidth = 100;
    public int gridHeight = 100;

    public System.Action<GridInfoPos> onClick;
    public System.Action onPressUp;
    public System.Action<GridInfoPos> onPress;
    public System.Action<float, float> onDrag;
    public System.Action<List<GridInfoPos>> onSlide;
    public System.Action<float> onStretch;

    public float dragSensitivity = 0.001f;
    public Camera cam;

    private float m_WorldLeftBottomX;
    private float m_WorldLeftBottomY;
    private float m_WorldWidth;
    private float m_WorldHeight;

    private GridInfoPos m_LastGridPos;
    private GridInfoPos m_CurrGridPos;
    private GridInfoPos m_TmpGridPos;
    private List<GridInfoPos> m_TmpGridPosList;
    private Libra.Grid m_Grid;

    private float m_TouchMoveDistance;
    private Vector3 m_LastTouchDownPos;

    /// <summary>
    /// Finger positions from the previous frame of a pinch; they only hold meaning while
    /// b_EnableDoubleTouch is true.
    /// </summary>
    private Vector2 m_PrevTouchPos0;
    private Vector2 m_PrevTouchPos1;
    private bool b_EnableDoubleTouch;

    /// <summary>
    /// Cell (-1,-1), returned when the ray hits nothing; press and slide callbacks are skipped when
    /// either end of a move is this value.
    /// </summary>
    private GridInfoPos m_InvalidPos;
    private bool b_EnablePress;

    void Start()
    {
        m_Grid = new Libra.Grid(1, true);
        m_TmpGridPosList = new List<GridInfoPos>();

        m_InvalidPos = new GridInfoPos();
        m_InvalidPos.x = -1;
        m_InvalidPos.y = -1;

        // The local scale is taken as the surface's world size, centred on the origin, so a scale
        // of 2 spans world x from -1 to 1.
        m_WorldWidth = transform.localScale.x;
        m_WorldHeight = transform.localScale.y;
        m_WorldLeftBottomX = -m_WorldWidth / 2;
        m_WorldLeftBottomY = -m_WorldHeight / 2;
    }

    void Update()
    {
        #region Double Touch
        if (Input.touchCount == 2)
        {
            // The first frame with two touches only records positions, so a stretch is always
            // measured between two frames of the same pinch.
            if (!b_EnableDoubleTouch)
            {
                b_EnableDoubleTouch = true;
                m_PrevTouchPos0 = Input.GetTouch(0).position;
                m_PrevTouchPos1 = Input.GetTouch(1).position;
            }
            else
            {
                var pos0 = Input.GetTouch(0).position;
                var pos1 = Input.GetTouch(1).position;

                // Change in finger separation in pixels, scaled by 0.01: spreading from 200 to 250
                // pixels gives onStretch(0.5), and pinching gives a negative value.
                var distance = Vector2.Distance(pos0, pos1) - Vector2.Distance(m_PrevTouchPos0, m_PrevTouchPos1);
                onStretch(distance * 0.01f);

                m_PrevTouchPos0 = pos0;
                m_PrevTouchPos1 = pos1;
            }
        }
        else if (b_EnableDoubleTouch)
        {
            // Clearing this makes the next pinch start from fresh positions rather than ones left
            // over from an earlier gesture.
            b_EnableDoubleTouch = false;
        }
        #endregion
        if (Input.GetMouseButtonDown(0))
        {
            m_TouchMoveDistance = 0;
            m_LastTouchDownPos = Input.mousePosition;
            b_EnablePress = true;

            // Seeding the current cell here means the held branch, which also runs on this frame,
            // sees the same cell as last and current, so it fires onPress but no slide.
            m_CurrGridPos = _GetInputGrid();
        }

        if (Input.GetMouseButtonUp(0) && b_EnablePress)
        {
            int id = -1;
            // -1 asks the event system about the mouse pointer; on mobile the first touch's finger
            // id is used instead.
            if (Application.isMobilePlatform)
                id = Input.GetTouch(0).fingerId;
            if (EventSystem.current.IsPointerOverGameObject(id) == false)
            {
                onPressUp();

                var grid = _GetInputGrid();
                // m_TouchMoveDistance sums pixel movement over the whole press, so a press that
                // wandered 8 pixels or more is not a click, even if it ended back at its start.
                if (grid != m_InvalidPos && m_TouchMoveDistance < 8)
                    onClick(grid);
            }
        }

        if (Input.GetMouseButton(0) && b_EnablePress)
        {
            int id = -1;
            if (Application.isMobilePlatform)
                id = Input.GetTouch(0).fingerId;
            if (EventSystem.current.IsPointerOverGameObject(id) == false)
            {
                var nowPos = Input.mousePosition;
                var deltaX = nowPos.x - m_LastTouchDownPos.x;
                var deltaY = nowPos.y - m_LastTouchDownPos.y;
                var distance = Vector3.Distance(m_LastTouchDownPos, nowPos);
                m_TouchMoveDistance += distance;
                m_LastTouchDownPos = nowPos;

                if (distance > 0)
                    onDrag(deltaX * dragSensitivity, deltaY * dragSensitivity);

                m_LastGridPos = m_CurrGridPos;
                m_CurrGridPos = _GetInputGrid();
                if (m_CurrGridPos != m_InvalidPos && m_LastGridPos != m_InvalidPos) // first point record
                {
                    onPress(m_CurrGridPos);
                    if (m_LastGridPos != m_CurrGridPos)
                    {
                        m_TmpGridPosList.Clear();
                        // Libra.Grid.Pass supplies the cells between the previous and current
                        // cell, and each is rebuilt with the current cell's world and mouse
                        // values. The same list instance is cleared and reused every time, so
                        // subscribers should copy it if they keep it.
                        var passList = m_Grid.Pass(m_LastGridPos.x, m_LastGridPos.y, m_CurrGridPos.x, m_CurrGridPos.y);
                        for (int i = 0, count = passList.Count; i < count; ++i)
                        {
                            m_TmpGridPosList.Add(new GridInfoPos((int)passList[i].x, (int)passList[i].y, m_CurrGridPos.worldX, m_CurrGridPos.worldY, m_CurrGridPos.mouseX, m_CurrGridPos.mouseY));
                        }
                        onSlide(m_TmpGridPosList);
                    }
                }
            }
            else
            {
                // Moving onto UI while held ends the press: no drag, press or click is reported
                // again until the next button-down.
                b_EnablePress = false;
                onPressUp();
            }
        }
    }

    private GridInfoPos _GetGrid(float worldX, float worldY)
    {
        // Example: gridWidth 100, m_WorldWidth 2 and left edge -1 with worldX 0.5 gives (int)(100
        // * 1.5 / 2) = 75. worldX 1 gives 100, which is clamped to 99, so hits past an edge map to
        // the edge cell.
        var x = (int)(gridWidth * (worldX - m_WorldLeftBottomX) / m_WorldWidth);
        var y = (int)(gridHeight * (worldY - m_WorldLeftBottomY) / m_WorldHeight);
        m_TmpGridPos.x = Mathf.Clamp(x, 0, gridWidth - 1);
        m_TmpGridPos.y = Mathf.Clamp(y, 0, gridHeight - 1);
        m_TmpGridPos.worldX = worldX;
        m_TmpGridPos.worldY = worldY;
        m_TmpGridPos.mouseX = Input.mousePosition.x;
        m_TmpGridPos.mouseY = Input.mousePosition.y;
        return m_TmpGridPos;
    }

    private GridInfoPos _GetInputGrid()
    {
        // Any collider along the ray counts, and only the hit point's x and y are used.
        var ray = cam.ScreenPointToRay(Input.mousePosition);
        if (Physics.Raycast(ray, out var hitInfo))
        {
            return _GetGrid(hitInfo.point.x, hitInfo.point.y);
        }

        return m_InvalidPos;
    }
}
