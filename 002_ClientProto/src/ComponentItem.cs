using Libra.Runtime.ECS;

/// <summary>
/// How many fill and bomb items are available on the board.
/// </summary>
[ECSComponent]
public class ComponentItem : LIBComponentSingleton<ComponentItem>
{
    public int itemFillCount;
    public int itemBombCount;
}
