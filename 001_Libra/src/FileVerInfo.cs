using System;

/// <summary>
/// 文件版本信息类
/// </summary>
public class FileVerInfo
{
    /// <summary>
    /// 文件相对路径
    /// </summary>
    public String relativePath;

    /// <summary>
    /// 文件绝对路径
    /// </summary>
    public String absolutePath;

    /// <summary>
    /// 文件md5编码
    /// </summary>
    public String md5Code;

    /// <summary>
    /// 文件长度
    /// </summary>
    public UInt32 size;
}
