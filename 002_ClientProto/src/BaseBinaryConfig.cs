/// <summary>
/// 二进制表基类：子类从 _datas 读出自己的定义。
/// </summary>
public abstract class BaseBinaryConfig
{
    /// <summary>
    /// 表的原始数据
    /// </summary>
    protected byte[] _datas;

    /// <summary>
    /// Takes the table's file bytes and parses them.
    /// </summary>
    public void Parse(byte[] datas)
    {
        _datas = datas;
        Parse();
    }

    public abstract void Parse();
}
