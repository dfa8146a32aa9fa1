/// <summary>
/// 明信片（收集到的图片）定义：PostcardConfig 的一行。
/// </summary>
public class PostcardDef
{
    public int ID;

    public void Read(ByteArray buf)
    {
        ID = buf.ReadSignedInt();
    }
}
