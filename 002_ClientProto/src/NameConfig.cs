/*
 * Reads name definitions from the child elements of an XML node into a static dictionary keyed by
 * their Type attribute. Each NameDef splits its two key attributes on '|' into arrays.
 */
using UnityEngine;
using System.Xml;
using System.Collections.Generic;

public class NameConfig
{
    private static Dictionary<string, NameDef> _dictionary;
    public static void Parse(XmlNode node)
    {
        // The dictionary is recreated before the null checks, so a null or childless node leaves
        // an empty table. A repeated Type throws.
        _dictionary = new Dictionary<string, NameDef>();
        if (node == null) return;
        XmlNodeList list = node.ChildNodes;
        if (list == null || list.Count <= 0) return;

        // Each child is cast to XmlElement, so a text or comment child throws
        // InvalidCastException.
        foreach (XmlElement item in list)
        {
            NameDef def = new NameDef(item);
            _dictionary.Add(def.Type, def);
        }
    }
    public static NameDef GetDef(string type = "lovely")
    {
        NameDef nameDef;
        _dictionary.TryGetValue("lovely", out nameDef);
        return nameDef;
    }
}

public class NameDef
{
    public string Type;
    public string NameKey1;
    public string NameKey2;
    private string[] _keyArr1;
    private string[] _keyArr2;
    
    public NameDef(XmlElement el)
    {
        Type = el.GetAttribute("Type");
        NameKey1 = el.GetAttribute("NameKey1");
        NameKey2 = el.GetAttribute("NameKey2");

        // For example, "a|b|c" becomes three keys.
        _keyArr1 = NameKey1.Split('|');
        _keyArr2 = NameKey2.Split('|');
    }

    public string[] keyArr1
    {
        get { return _keyArr1; }
    }
    public string[] keyArr2
    {
        get { return _keyArr2; }
    }
}
