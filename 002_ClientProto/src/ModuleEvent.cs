/*
 * An event that carries a module type string beside BaseEvent's type and data; the constants are
 * event type names.
 */
using UnityEngine;

public class ModuleEvent : BaseEvent {
	
	public const string TEAM_PUSH = "TEAM_PUSH";
    public const string SHOW = "show";

    public const string HIDE = "hide";

    public const string SELECT = "SELECT";

    /// <summary>
    /// 模块类型
    /// </summary>
    public string moduleType;

    public ModuleEvent(string type, string moduleType, object data = null)
        : base(type, data)
    {
        this.moduleType = moduleType;
    }
}
