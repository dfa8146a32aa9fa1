/// <summary>
/// Marker base type for the data each scroll list row displays.
/// </summary>
public abstract class UIScrollItemData
{
}
