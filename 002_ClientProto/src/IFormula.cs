using XLua;

/// <summary>
/// The Lua table "Formula", mapped to C# once every script has run.
/// </summary>
[CSharpCallLua]
public interface IFormula
{
}
