/// <summary>
/// 单位格笔刷信息：当前涂上的笔刷和应涂的笔刷（0 表示空格或未涂）
/// </summary>
public struct GridInfoBrush
{
    public int currBrushID;
    public int targetBrushID;
}
