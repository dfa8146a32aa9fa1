/// <summary>
/// 游戏模块：涂完、作弊和返回
/// </summary>
public partial class ModuleGamePlay
{
    /// <summary>
    /// Raised when the last cell is painted right, and by the cheat button. The picture becomes
    /// Finish and is saved, the server is told, and Game Over opens with the picture once this
    /// module is gone. The tutorial has no profile, so it keeps and tells nothing.
    /// </summary>
    private void _OnGetEventGameOver(object obj)
    {
        if (!b_Tutorial)
        {
            PixelUtil.ModifyProfile(m_PixelProfile.id, m_PixelProfile.typeID, PixelProfile.State.Finish);
            PixelUtil.SaveProfile();
            SaveLocalPixel();
            SingletonBase<GameModel>.Ins.RequestFinishPicture(m_PixelProfile.id);
        }
        Finish();
        PixelRoot.GetInstance().ActiveGameOver(m_PixelProfile.id, m_PixelLocalData.pic, ModuleType.GAMEPLAY_PANEL);
    }

    /// <summary>
    /// 返回：OnDestroy saves the progress.
    /// </summary>
    private void _OnTapEcs()
    {
        Finish();
    }
}
