/// <summary>
/// 音效定义：SoundConfig 的一行。
/// </summary>
public class SoundDef
{
    public int ID;
    /// <summary>
    /// Resources/Sound 下的音频名
    /// </summary>
    public string SoundResID;
    /// <summary>
    /// 大于 0 为循环
    /// </summary>
    public int Loop;
    public float SpatialBlend;
    public float Volume;
    public float MaxDistance;

    /// <summary>
    /// Fields are read back to back in this fixed order, which must match the file's layout.
    /// </summary>
    public void Read(ByteArray buf)
    {
        ID = buf.ReadSignedInt();
        SoundResID = buf.ReadUTFByte(32);
        Loop = buf.ReadSignedInt();
        SpatialBlend = buf.ReadFloat();
        Volume = buf.ReadFloat();
        MaxDistance = buf.ReadFloat();
    }
}
