/*
 * Maps pixel coordinates to square grid cells and lists the cells a circle or a line segment
 * covers, as Vector2 column and row values. Each cell appears once, in the order first reached.
 * Circle and Pass clear and return one reused list, so a result lasts only until the next call on
 * that Grid. CheckCircle and CheckPass reconfigure one shared static Grid, so their results share
 * that list too. With useHalf, coordinates are shifted half a cell before flooring.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Libra
{
    public class Grid
    {
        /// <summary>
        /// Shared instance behind the static helpers; each call overwrites its cell size and half
        /// setting through _Init.
        /// </summary>
        static Grid k_Grid;

        int m_GridPixelSize;
        float m_GridHalfPixelSize;
        List<Vector2> m_TmpList;
        Vector2 m_TmpVec2;
        bool b_UseHalf;

        static Grid()
        {
            k_Grid = new Grid(100, false);
        }

        public Grid(int gridPixelSize, bool useHalf)
        {
            m_TmpList = new List<Vector2>();
            _Init(gridPixelSize, useHalf);
        }

        public static List<Vector2> CheckCircle(int gridPixelSize, bool useHalf, float centerX, float centerY, float r)
        {
            k_Grid._Init(gridPixelSize, useHalf);
            return k_Grid.Circle(centerX, centerY, r);
        }

        public static List<Vector2> CheckPass(int gridPixelSize, bool useHalf, float pixelX1, float pixelY1, float pixelX2, float pixelY2)
        {
            k_Grid._Init(gridPixelSize, useHalf);
            return k_Grid.Pass(pixelX1, pixelY1, pixelX2, pixelY2);
        }

        public List<Vector2> Circle(float centerX, float centerY, float r)
        {
            m_TmpList.Clear();
            if (b_UseHalf)
            {
                // With a cell of 100, pixel 40 becomes 90 and lands in cell 0, while 60 becomes
                // 110 and lands in cell 1, so cell n spans [100n - 50, 100n + 50).
                centerX += m_GridHalfPixelSize;
                centerY += m_GridHalfPixelSize;
            }

            int centerXGrid = _PixelToGrid(centerX);
            int centerYGrid = _PixelToGrid(centerY);
            _AddGrid(centerXGrid, centerYGrid);

            // If all four bounds equal the center cell, the circle lies inside it and the sampling
            // below is skipped.
            int gridXLeftLimit = _PixelToGrid(centerX - r);
            int gridXRightLimit = _PixelToGrid(centerX + r);
            int gridYTopLimit = _PixelToGrid(centerY + r);
            int gridYBottomLimit = _PixelToGrid(centerY - r);

            if (gridXLeftLimit != centerXGrid ||
                gridXRightLimit != centerXGrid ||
                gridYTopLimit != centerYGrid ||
                gridYBottomLimit != centerYGrid)
            {
                // Angle step so each arc step covers about half a cell, e.g. cell 100 and r 200
                // give asin(0.25), about 14.5 degrees. r below half a cell uses a quarter turn.
                float da = Mathf.Asin(Mathf.Min((m_GridPixelSize * 0.5f) / r, 1f));

                float angle = Mathf.PI * 2;
                float kDegree = Mathf.Rad2Deg * da;

                float curAngle = 0;
                // For each sampled rim point, fills the rim point's row from the column next to
                // the center out to the rim column. When the rim shares the center column, it
                // fills that column from the center row out to the rim row.
                while (curAngle < angle)
                {
                    kDegree = Mathf.Rad2Deg * curAngle;
                    // E.g. cell 100, center (50,50), r 200, no half: at angle 0 the rim is
                    // (250,50), in cell (2,0), so (1,0) and (2,0) are added.
                    int rimX = _PixelToGrid(centerX + r * Mathf.Cos(curAngle));
                    int rimY = _PixelToGrid(centerY + r * Mathf.Sin(curAngle));
                    if (rimX > centerXGrid)
                    {
                        for (int j = centerXGrid + 1; j <= rimX; ++j)
                        {
                            _AddGrid(j, rimY);
                        }
                    }
                    else if (rimX < centerXGrid)
                    {
                        for (int j = centerXGrid - 1; j >= rimX; --j)
                        {
                            _AddGrid(j, rimY);
                        }
                    }
                    else if (rimY > centerYGrid)
                    {
                        for (int j = centerYGrid + 1; j <= rimY; ++j)
                        {
                            _AddGrid(centerXGrid, j);
                        }
                    }
                    else if (rimY < centerYGrid)
                    {
                        for (int j = centerYGrid - 1; j >= rimY; --j)
                        {
                            _AddGrid(centerXGrid, j);
                        }
                    }
                    curAngle += da;
                }
            }
            return m_TmpList;
        }

        public List<Vector2> Pass(float pixelX1, float pixelY1, float pixelX2, float pixelY2)
        {
            m_TmpList.Clear();
            if (b_UseHalf)
            {
                pixelX1 += m_GridHalfPixelSize;
                pixelX2 += m_GridHalfPixelSize;
                pixelY1 += m_GridHalfPixelSize;
                pixelY2 += m_GridHalfPixelSize;
            }

            int gridX1 = _PixelToGrid(pixelX1);
            int gridY1 = _PixelToGrid(pixelY1);
            int gridX2 = _PixelToGrid(pixelX2);
            int gridY2 = _PixelToGrid(pixelY2);
            //如果在同一格
            if (gridX1 == gridX2 && gridY1 == gridY2)
            {
                _AddGrid(gridX1, gridY1);
            }
            //如果垂直直线通过
            else if (gridX1 == gridX2)
            {
                int min = Mathf.Min(gridY1, gridY2);
                int max = Mathf.Max(gridY1, gridY2);
                for (int i = min; i <= max; ++i)
                {
                    _AddGrid(gridX1, i);
                }
            }
            //如果水平直线通过
            else if (gridY1 == gridY2)
            {
                int min = Mathf.Min(gridX1, gridX2);
                int max = Mathf.Max(gridX1, gridX2);
                for (int i = min; i <= max; ++i)
                {
                    _AddGrid(i, gridY1);
                }
            }
            //如果不在同一格，也不是垂直水平直线，说明通过多个格子
            else
            {
                //计算斜率、偏移
                float k = (pixelY2 - pixelY1) / (pixelX2 - pixelX1);
                float b = pixelY1 - k * pixelX1;
                //接近于水平的直线
                if (Mathf.Abs(k) <= 1)
                {
                    // Walks from the endpoint with the smaller x, one cell width per step, clamped
                    // to the far end. Since |k| <= 1, each step moves at most one column and one
                    // row.
                    float startX = 0f;
                    float endX = 0f;
                    int gridX = 0, gridY = 0;
                    if (pixelX1 < pixelX2)
                    {
                        startX = pixelX1;
                        endX = pixelX2;
                        gridX = gridX1;
                        gridY = gridY1;
                    }
                    else
                    {
                        startX = pixelX2;
                        endX = pixelX1;
                        gridX = gridX2;
                        gridY = gridY2;
                    }

                    _AddGrid(gridX, gridY);
                    while (startX < endX)
                    {
                        int prevX = gridX, prevY = gridY;
                        startX = Mathf.Min(startX + m_GridPixelSize, endX);
                        gridX = _PixelToGrid(startX);
                        gridY = _PixelToGrid(startX * k + b);
                        // A diagonal move adds one corner cell, chosen by the line's y at the left
                        // edge of the new column. For cell 100 from (50,50) to (250,150): k = 0.5,
                        // b = 25; the step to x 150 reaches (1,1), and y at x 100 is 75, in row 0,
                        // so (1,0) comes first, giving (0,0), (1,0), (1,1), (2,1).
                        if (gridX != prevX && gridY != prevY)
                        {
                            if (_PixelToGrid(gridX * m_GridPixelSize * k + b) == prevY)
                                _AddGrid(gridX, prevY);
                            else
                                _AddGrid(prevX, gridY);
                        }
                        _AddGrid(gridX, gridY);
                    }
                }
                //否则是近乎垂直的直线
                else
                {
                    // Same walk with x and y swapped: steps one cell height from the lower
                    // endpoint and solves x = (y - b) / k, where k is nonzero since |k| > 1.
                    float startY = 0f;
                    float endY = 0f;
                    int gridX = 0, gridY = 0;
                    if (pixelY1 < pixelY2)
                    {
                        startY = pixelY1;
                        endY = pixelY2;
                        gridX = gridX1;
                        gridY = gridY1;
                    }
                    else
                    {
                        startY = pixelY2;
                        endY = pixelY1;
                        gridX = gridX2;
                        gridY = gridY2;
                    }

                    _AddGrid(gridX, gridY);
                    while (startY < endY)
                    {
                        int prevX = gridX, prevY = gridY;
                        startY = Mathf.Min(startY + m_GridPixelSize, endY);
                        gridY = _PixelToGrid(startY);
                        gridX = _PixelToGrid((startY - b) / k);
                        if (gridX != prevX && gridY != prevY)
                        {
                            // The line's x at the bottom edge of the new row decides the corner
                            // cell.
                            if (_PixelToGrid((gridY * m_GridPixelSize - b) / k) == prevX)
                                _AddGrid(prevX, gridY);
                            else
                                _AddGrid(gridX, prevY);
                        }
                        _AddGrid(gridX, gridY);
                    }
                }
            }
            return m_TmpList;
        }

        private void _Init(int gridPixelSize, bool useHalf)
        {
            m_GridPixelSize = gridPixelSize;
            m_GridHalfPixelSize = m_GridPixelSize / 2f;
            b_UseHalf = useHalf;
        }

        /// <summary>
        /// A cell already in the list is skipped; the check scans the whole list on each add.
        /// </summary>
        void _AddGrid(int gridX, int gridY)
        {
            m_TmpVec2.Set(gridX, gridY);
            if (!m_TmpList.Contains(m_TmpVec2))
            {
                m_TmpList.Add(m_TmpVec2);
            }
        }

        /// <summary>
        /// Floors rather than truncates, so with cell 100, pixel -1 maps to cell -1 and pixel 99 to
        /// cell 0.
        /// </summary>
        int _PixelToGrid(float pixel)
        {
            return Mathf.FloorToInt(pixel / m_GridPixelSize);
        }
    }
}
