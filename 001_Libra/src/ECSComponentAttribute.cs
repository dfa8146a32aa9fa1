/*
 * Marks a class as an ECS component. The string constructor sets a custom property name and
 * useCustomPropertyName; the parameterless one leaves the name null and the flag false.
 */
using System;
using UnityEngine;

[AttributeUsage(AttributeTargets.Class)]
public class ECSComponentAttribute : System.Attribute
{
    public string customPropertyName { get; private set; }
    public bool useCustomPropertyName { get; private set; }
    public ECSComponentAttribute()
    {
        useCustomPropertyName = false;
    }

    public ECSComponentAttribute(string propertyName)
    {
        customPropertyName = propertyName;
        useCustomPropertyName = true;
    }
}
