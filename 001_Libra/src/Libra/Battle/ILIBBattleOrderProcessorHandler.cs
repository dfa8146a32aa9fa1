/*
 * Declares a callback that receives a battle order and a parameterless finish callback.
 */
namespace Libra.Battle
{
    public interface ILIBBattleOrderProcessorHandler
    {
        void OnProcessOrder(ILIBBattleOrder order);
        void OnProcessOrderFinish();
    }
}
