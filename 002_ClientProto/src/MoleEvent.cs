/// <summary>
/// Event type for a single state-change notification; the payload defaults to null.
/// </summary>
public class MoleEvent : BaseEvent
{
    public MoleEvent(string type, object eventObj = null) : base(type, eventObj) { }

    public static readonly string MOLE_STATE_CHANGED = "MoleStateChanged";
}
