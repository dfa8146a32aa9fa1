/// <summary>
/// 单位定义：UnitConfig 的一行，四个动作各带名字和位置偏移。
/// </summary>
public class UnitDef
{
    public int ID;
    public string Ani1_Name;
    public int Ani1_PosX;
    public int Ani1_PosY;
    public string Ani2_Name;
    public int Ani2_PosX;
    public int Ani2_PosY;
    public string Ani3_Name;
    public int Ani3_PosX;
    public int Ani3_PosY;
    public string Ani4_Name;
    public int Ani4_PosX;
    public int Ani4_PosY;

    /// <summary>
    /// Fields are read back to back in this fixed order, which must match the file's layout.
    /// </summary>
    public void Read(ByteArray buf)
    {
        ID = buf.ReadSignedInt();

        Ani1_Name = buf.ReadUTFByte(32);
        Ani1_PosX = buf.ReadSignedInt();
        Ani1_PosY = buf.ReadSignedInt();

        Ani2_Name = buf.ReadUTFByte(32);
        Ani2_PosX = buf.ReadSignedInt();
        Ani2_PosY = buf.ReadSignedInt();

        Ani3_Name = buf.ReadUTFByte(32);
        Ani3_PosX = buf.ReadSignedInt();
        Ani3_PosY = buf.ReadSignedInt();

        Ani4_Name = buf.ReadUTFByte(32);
        Ani4_PosX = buf.ReadSignedInt();
        Ani4_PosY = buf.ReadSignedInt();
    }
}
