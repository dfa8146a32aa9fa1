/*
 * Singleton ECS component holding the id of one brush.
 */
using Libra.Runtime.ECS;

[ECSComponent]
public class ComponentBrush : LIBComponentSingleton<ComponentBrush>
{
    public int brushID;
}
