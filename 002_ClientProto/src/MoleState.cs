/// <summary>
/// 拉姆的状态，与服务器的 state 比较（0在家 1外出度假 2外出旅游 3离家出走）
/// </summary>
public static class MoleState
{
    public const uint Idle = 0;
    public const uint Sleep = 1;
    public const uint Egg = 2;
}
