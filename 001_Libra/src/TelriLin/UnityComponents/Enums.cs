/*
 * Defines the CmdType command kinds, grouped as flow control, scene and UI actions, and custom
 * steps, plus the three-state CustomResult that custom checks return.
 */
namespace TelriLin.UnityComponents
{
    public enum CmdType
    {
        SetOtherTriggers,
        Interrupt,
        Exit,
        Sleep,
        TriggerGroupIndex,

        PlayerInput,
        PopDialog,
        PopQuery,
        PlayAnimation,
        CreatePlayer,
        CreateEnemy,
        CreateMassiveEnemys,
        UntilEnemyClear,
        GameObjectActive,

        Custom,
        UntilCustomFinish,
    }
    public enum CustomResult
    {
        StillRunning,
        Interrupt,
        Finish,
    }
}
