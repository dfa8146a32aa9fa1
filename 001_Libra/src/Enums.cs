/// <summary>
/// Enum values count from 0 in declaration order, so reordering or inserting changes any stored
/// integers.
/// </summary>
public enum EnumAlertStyle
{
    CONFIRM_ONLY,
    CONFIRM_CANCEL
}

/// <summary>
/// 资源加载方式
/// </summary>
public enum EnumResouceType
{
    /// <summary>
    /// 缓存中直接读取二进制流 ,同步
    /// </summary>
	CACHE_BINARY,
    /// <summary>
    /// 本地二进制读取,同步
    /// </summary>
	BINARY,
    /// <summary>
    /// 远程二进制数据,异步
    /// </summary>
	REMOTE_BINARY,
    /// <summary>
    /// assetbundle异步
    /// </summary>
    ASSETBUNDLE_ASYNC,
    /// <summary>
    /// assetbundle同步
    /// </summary>
    ASSETBUNDLE
}

/// <summary>
/// Values are 0, 1 and 2 in declaration order. OK_CANCEL pops up with both buttons.
/// </summary>
public enum POP_TYPE
{
    normal,
    warning,
    OK_CANCEL
}
