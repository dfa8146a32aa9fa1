/*
 * Registers each of the six singleton components with LIBECSAdmin when this class is first used,
 * and keeps each returned int in a static field named after its component. The initializers run in
 * the order listed.
 */
using UnityEngine;

public sealed class ECSComponentDefine
{
    public static int ComponentBrush = Libra.Runtime.ECS.LIBECSAdmin.RegisterComponent<ComponentBrush>();
    public static int ComponentColors = Libra.Runtime.ECS.LIBECSAdmin.RegisterComponent<ComponentColors>();
    public static int ComponentConfig = Libra.Runtime.ECS.LIBECSAdmin.RegisterComponent<ComponentConfig>();
    public static int ComponentInput = Libra.Runtime.ECS.LIBECSAdmin.RegisterComponent<ComponentInput>();
    public static int ComponentItem = Libra.Runtime.ECS.LIBECSAdmin.RegisterComponent<ComponentItem>();
    public static int ComponentPainter = Libra.Runtime.ECS.LIBECSAdmin.RegisterComponent<ComponentPainter>();
}
