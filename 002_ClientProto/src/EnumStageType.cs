/// <summary>
/// 舞台类型
/// </summary>
public enum EnumStageType
{
    UI,
    GAME,
}
