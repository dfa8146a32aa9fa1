/// <summary>
/// Event type with change notifications for sex, gold and MoleOre; the payload defaults to null.
/// </summary>
public class UserEvent : BaseEvent
{
	public UserEvent(string type, object eventObj = null) : base(type, eventObj) { }

	public static readonly string USER_SEXCHANGED = "UserSexChanged";
	public static readonly string USER_GOLDCHANGED = "UserGoldChanged";
	public static readonly string USER_MOLEORECHANGED = "UserMoleOreChanged";
}
