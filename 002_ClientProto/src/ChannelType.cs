/// <summary>
/// Holds two channel code strings as compile-time constants.
/// </summary>
public class ChannelType
{
    public const string ANIMAL_4399 = "a4399";
    public const string ANIMAL_360 = "a360";
}
