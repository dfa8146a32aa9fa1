/// <summary>
/// 引导的种类，也是引导完成位的序号
/// </summary>
public enum PixelTutorialType
{
    /// <summary>
    /// Members count up from 0, so Gift is completion bit 6.
    /// </summary>
    Harvest = 0,
    GoHome,
    Shopping,
    Food,
    Blessing,
    Dungeon,
    Gift,
}
