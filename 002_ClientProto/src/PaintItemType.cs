/// <summary>
/// 涂色道具：炸弹（涂好一片圆形区域）和填充（涂好相连的同色格子）
/// </summary>
public enum PaintItemType
{
    Bomb,
    Fill,
}
