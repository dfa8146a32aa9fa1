/// <summary>
/// 像素图定义：PixelPicConfig 的一行。
/// </summary>
public class PixelPicDef
{
    public int Id;

    /// <summary>
    /// Reads the id as a signed int, moving readIndex past it.
    /// </summary>
    public void Parse(byte[] bytes, ref int readIndex)
    {
        Id = ByteUtil.ReadSignedInt(bytes, ref readIndex);
    }
}
