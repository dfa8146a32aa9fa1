/*
 * Grid cell coordinate that can also carry the world and touch positions where the cell was hit.
 * Equality and hashing look only at the cell, so hits at different positions on the same cell
 * compare equal and land in the same hash bucket.
 */
using UnityEngine;
using UnityEngine.EventSystems;


/// <summary>
/// 单位点信息
/// </summary>
public struct GridInfoPos
{
    public int x;
    public int y;

    //
    // 以下数据在 Slide 中无效
    //
    public float worldX;   //世界坐标
    public float worldY;
    public float mouseX;   //触摸坐标
    public float mouseY;

    /// <summary>
    /// Leaves the world and touch fields at zero, for uses that need only the cell.
    /// </summary>
    public GridInfoPos(int x, int y)
    {
        this.x = x;
        this.y = y;
        worldX = 0;
        worldY = 0;
        mouseX = 0;
        mouseY = 0;
    }

    public GridInfoPos(int x, int y, float worldX, float worldY, float mouseX, float mouseY)
    {
        this.x = x;
        this.y = y;
        this.worldX = worldX;
        this.worldY = worldY;
        this.mouseX = mouseX;
        this.mouseY = mouseY;
    }

    public static bool operator ==(GridInfoPos a, GridInfoPos b)
    {
        return a.x == b.x && a.y == b.y;
    }

    public static bool operator !=(GridInfoPos a, GridInfoPos b)
    {
        return a.x != b.x || a.y != b.y;
    }
    /// <summary>
    /// 重写Equals方法，只比较格子坐标
    /// </summary>
    public override bool Equals(object obj)
    {
        if (obj.GetType() == typeof(GridInfoPos))
        {
            GridInfoPos inter = (GridInfoPos)obj;
            return inter == this;
        }
        else {
            return false;
        }
    }

    /// <summary>
    /// 由于GridInfoPos本身就是使用算数操作符判断，这里高相似度的算法有适当的性能提升，并且基本不会出现不安全的的冲突
    /// </summary>
    public override int GetHashCode()
    {
        // Packs x into the high 16 bits and y into the low bits; e.g. (3, 5) gives 3·65536 + 5 =
        // 196613.
        return (x << 16) | y;
    }
}
