/*
 * Parses plist XML through an implicit conversion from string, so a PList can be assigned straight
 * from text. The conversion unwraps the plist root to its first child element. It then recursively
 * turns each element into a CLR value, building nested PLists and lists as it goes. The top value
 * must be a dict.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

/// <summary>
/// A plist dictionary read from Apple plist XML: dict → PList, array → List&lt;object&gt;, string → string,
/// integer → int, real → float, true/false → bool. Keys keep the order of the file.
/// </summary>
[Serializable]
public class PList : Dictionary<string, object>
{
    public static implicit operator PList(string xmlText)
    {
        XmlDocument document = new XmlDocument();
        // With no resolver, external references in the text are not fetched.
        document.XmlResolver = null;
        document.LoadXml(xmlText);
        XmlElement root = document.DocumentElement;
        if (root.Name == "plist")
        {
            root = firstElement(root);
        }
        // The cast throws when the top value is not a dict, for example an array.
        return (PList)readValue(root);
    }

    /// <summary>
    /// Skips text, whitespace and comment nodes; returns null for a node with no element child.
    /// </summary>
    private static XmlElement firstElement(XmlNode node)
    {
        foreach (XmlNode child in node.ChildNodes)
        {
            if (child is XmlElement)
            {
                return (XmlElement)child;
            }
        }
        return null;
    }

    private static object readValue(XmlElement element)
    {
        switch (element.Name)
        {
            case "dict":
                PList dict = new PList();
                // The key stays set until the next key element, pairing each key with the value
                // after it. A value before any key would be added under null, which Dictionary
                // rejects with an exception.
                string key = null;
                foreach (XmlNode child in element.ChildNodes)
                {
                    if (child is XmlElement == false)
                    {
                        continue;
                    }
                    if (child.Name == "key")
                    {
                        key = child.InnerText;
                    }
                    else
                    {
                        // A repeated key throws, as a plist dictionary holds each key once.
                        dict.Add(key, readValue((XmlElement)child));
                    }
                }
                return dict;
            case "array":
                List<object> list = new List<object>();
                foreach (XmlNode child in element.ChildNodes)
                {
                    if (child is XmlElement)
                    {
                        list.Add(readValue((XmlElement)child));
                    }
                }
                return list;
            case "string":
                return element.InnerText;
            case "integer":
                // Invariant culture keeps '.' as the decimal mark whatever the device locale; an
                // integer beyond int's range throws.
                return int.Parse(element.InnerText, CultureInfo.InvariantCulture);
            case "real":
                return float.Parse(element.InnerText, CultureInfo.InvariantCulture);
            case "true":
                return true;
            case "false":
                return false;
            default:
                // Plist types such as date or data are not handled and end here.
                throw new FormatException("Unsupported plist element: " + element.Name);
        }
    }
}
