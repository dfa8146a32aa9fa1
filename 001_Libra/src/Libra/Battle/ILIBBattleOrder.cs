namespace Libra.Battle
{
    /// <summary>
    /// 战斗指令，由LIBBattleOrderProcessor处理
    /// </summary>
    public interface ILIBBattleOrder
    {
    }
}
