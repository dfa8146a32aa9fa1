/*
 * Singleton ECS component holding the painting grid. For each cell it keeps the current and target
 * brush ids. For each target brush id it keeps the positions that still differ from their target,
 * and gridRemain counts those cells. SetData builds all of this from two byte grids indexed [x,
 * y].
 */
using UnityEngine;
using System.Collections.Generic;
using Libra.Runtime.ECS;

/// <summary>
/// 涂色师组件
/// </summary>
[ECSComponent]
public class ComponentPainter : LIBComponentSingleton<ComponentPainter>
{
    public GridInfoBrush[,] gridInfoBrushs;
    public Dictionary<int, List<Vector2>> brushIDPosDic;
    public int gridRemain;

    /// <summary>
    /// Only checks bounds against the last SetData size; before SetData both sizes are 0, so every
    /// cell returns false.
    /// </summary>
    public bool HasValidBrush(int x, int y)
    {
        if (x >= m_Width || y >= m_Height || x < 0 || y < 0)
            return false;

        return true;
    }

    private int m_Width;
    private int m_Height;

    /// <summary>
    /// Both arrays must be at least width by height. gridRemain is added to and not reset here, so
    /// each call counts on top of its previous value.
    /// </summary>
    public void SetData(int width, int height, byte[,] baseDatas, byte[,] currDatas)
    {
        brushIDPosDic = new Dictionary<int, List<Vector2>>();
        gridInfoBrushs = new GridInfoBrush[width, height];
        m_Width = width;
        m_Height = height;

        for (int i = 0; i < width; i++)
        {
            for (int j = 0; j < height; j++)
            {
                GridInfoBrush gridInfoBrush;
                gridInfoBrush.currBrushID = currDatas[i, j];
                gridInfoBrush.targetBrushID = baseDatas[i, j];
                gridInfoBrushs[i, j] = gridInfoBrush;

                // Cells with target 0 are not tracked. For example, target 3 with current 0 adds
                // (i, j) to list 3 and adds one to gridRemain. Target 3 with current 3 only makes
                // sure key 3 exists.
                if (gridInfoBrush.targetBrushID > 0)
                {
                    if (!brushIDPosDic.ContainsKey(gridInfoBrush.targetBrushID))
                    {
                        brushIDPosDic.Add(gridInfoBrush.targetBrushID, new List<Vector2>());
                    }

                    //只有食物才放到导航里;食物是目标Brush，和当前颜色值不相同时
                    if (gridInfoBrush.targetBrushID != gridInfoBrush.currBrushID)
                    {
                        Vector2 pos = new Vector2(i, j);
                        brushIDPosDic[gridInfoBrush.targetBrushID].Add(pos);
                        gridRemain++;
                    }
                }
            }
        }
    }
}
