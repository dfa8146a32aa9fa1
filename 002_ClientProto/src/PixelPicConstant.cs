/// <summary>
/// Static thumbnail sizes; pixelSquare, 8, equals pixelBlock plus pixelEdge.
/// </summary>
public class PixelPicConstant
{
    public static int pixelEdge = 1;    // 缩略图黑边厚度
    public static int pixelBlock = 7;   // 缩略图像素盖了几个格子
    public static int pixelSquare = 8;  // 缩略图实际占用格子数
}
