using Libra.Runtime.MVC;
using Libra.Runtime.MVC.General;
using UnityEngine.Events;

/// <summary>
/// Pop panel module. It adds nothing to the base module.
/// </summary>
public class LogicTestPopUI : LIBUnityUIModule<TestPopUI>
{
}
