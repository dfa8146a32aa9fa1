/// <summary>
/// Constant key strings for the local account, password, name, device, phone binding, last login
/// time, a second-login report, phone number and counts of unchecked items and pictures.
/// </summary>
public class PlayerPrefKey
{
    public const string LOCAL_ACCOUNT = "LOCAL_WOB_UNITY_ACCOUNT";
    public const string LOCAL_PASSWORD = "LOCAL_PASSWORD";
    public const string LOCAL_NAME = "LOCAL_NAME";
    public const string LOCAL_DEVICE_NO = "LOCAL_DEVICE_NO";        // 游戏设备
    public const string LOCAL_BINDPHONE = "LOCAL_MOPE_BINDPHONE";        // 手机绑定

    // 上次登录时间
    public const string LAST_LOGIN_TIME = "lastLoginTime";
    public const string SECEND_LOGIN_REPORT = "secondLoginReport";

    public const string KEY_PHONENUM = "PhoneNum";
    public const string KEY_NOCHECKCOUNT_ITEM = "NoCheckItemCount";      // 未点击查看的收集物品个数
    public const string KEY_NOCHECKCOUNT_PIC = "NoCheckPicCount";      // 未点击查看的图片个数
}
