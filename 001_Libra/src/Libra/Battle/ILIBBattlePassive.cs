/*
 * Declares two getters: an integer type id and an LIBBattleBuff.
 */
namespace Libra.Battle
{
    public interface ILIBBattlePassive
    {
        int GetTypeId();

        LIBBattleBuff GetBuff();
    }
}
