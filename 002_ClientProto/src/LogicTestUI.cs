using Libra.Runtime.MVC;
using Libra.Runtime.MVC.General;
using UnityEngine.Events;

/// <summary>
/// Plain panel module. It adds nothing to the base module.
/// </summary>
public class LogicTestUI : LIBUnityUIModule<TestUI>
{
}
