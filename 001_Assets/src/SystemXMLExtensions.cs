/*
 * Extension methods on XmlElement for attribute checks, name lookup, element-only children and
 * clearing.
 */
using System.Collections.Generic;
using System.Xml;

public static class SystemXMLExtensions
{
    public static bool HasAttributes(this XmlElement element)
    {
        return element.Attributes.Count > 0;
    }

    public static string GetName(this XmlElement element)
    {
        return element.Name;
    }

    public static List<XmlElement> ChildNodes(this XmlElement element)
    {
        List<XmlElement> childrens = new List<XmlElement>();

        foreach (object child in element.ChildNodes)
        {
            // An exact type match keeps only element nodes and drops text, comments and
            // whitespace.
            if (child.GetType() == typeof(XmlElement))
            {
                childrens.Add((XmlElement)child);
            }
        }

        return childrens;
    }

    public static void RemoveAll(this XmlElement element)
    {
        // This resolves to XmlElement's own RemoveAll, because instance methods take precedence
        // over extensions, so the call does not recurse.
        element.RemoveAll();
    }
}
