/*
 * Singleton ECS component holding an array of colors.
 */
using Libra.Runtime.ECS;
using UnityEngine;

[ECSComponent]
public class ComponentColors : LIBComponentSingleton<ComponentColors>
{
    public Color[] colors;
}
