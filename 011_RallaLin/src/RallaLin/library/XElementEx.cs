/*
 * Extension methods that run an XPath query from an element and return the first match's text,
 * parsed integer or attribute, with a fallback when nothing matches.
 */
using System.Xml.Linq;
using System.Xml.XPath;

namespace RallaLin.library
{
    public static class XElementEx
    {
        public static string PathValue(this XElement node, string path, string defaultValue)
        {
            var namenode = node.XPathSelectElement(path);
            if (namenode == null) return defaultValue;

            return namenode.Value;
        }

        public static string PathAttribute(this XElement node, string path, string attribute)
        {
            var namenode = node.XPathSelectElement(path);

            if (namenode == null) return string.Empty;

            // A missing attribute returns empty, same as no match, so callers can't tell the two
            // apart.
            var attr = namenode.Attribute(attribute);
            if (attr == null) return string.Empty;

            return attr.Value;
        }

        public static int PathValue(this XElement node, string path, int defaultValue)
        {
            var namenode = node.XPathSelectElement(path);
            if (namenode == null) return defaultValue;

            int result = 0;

            // Text "42" gives 42; "abc", empty text or a number beyond int range gives
            // defaultValue.
            if (int.TryParse(namenode.Value, out result))
                return result;

            return defaultValue;
        }

        public static string PathValue(this XElement node, string path)
        {
            var namenode = node.XPathSelectElement(path);
            // Same as the string overload with an empty default.
            if (namenode == null) return string.Empty;

            return namenode.Value;
        }
    }
}
