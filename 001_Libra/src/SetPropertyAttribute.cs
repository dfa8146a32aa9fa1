/*
 * A Unity property attribute holding a name given at construction and a settable dirty flag.
 */
using UnityEngine;

/// <summary>
/// 注入字段
/// </summary>
public class SetPropertyAttribute : PropertyAttribute
{
    public SetPropertyAttribute(string name)
    {
        Name = name;
    }

    public string Name { get; private set; }

    public bool IsDirty { get; set; }
}
