/*
 * XPath lookups on an XElement that return a fallback instead of null when nothing matches. They
 * return the element's text, its text parsed as an int, or one of its attributes.
 */
using System;
using System.Xml.Linq;
using System.Xml.XPath;

namespace RallaLin.library
{
	public static class XElementEx
	{
		public static string PathValue(this XElement node, string path, string defaultValue)
		{
			// XPathSelectElement takes the first matching element, so later matches are ignored.
			XElement xElement = node.XPathSelectElement(path);
			if (xElement == null)
			{
				return defaultValue;
			}
			return xElement.Value;
		}

		public static int PathValue(this XElement node, string path, int defaultValue)
		{
			XElement xElement = node.XPathSelectElement(path);
			if (xElement == null)
			{
				return defaultValue;
			}
			int result;
			// Non-numeric text also falls back: "12a" returns defaultValue, while "42" returns 42.
			if (int.TryParse(xElement.Value, out result))
			{
				return result;
			}
			return defaultValue;
		}

		public static string PathValue(this XElement node, string path)
		{
			XElement xElement = node.XPathSelectElement(path);
			if (xElement == null)
			{
				return string.Empty;
			}
			return xElement.Value;
		}

		public static string PathAttribute(this XElement node, string path, string attribute)
		{
			XElement xElement = node.XPathSelectElement(path);
			if (xElement == null)
			{
				return string.Empty;
			}
			// If the element exists but lacks the attribute, the empty string is returned as well.
			return (string)xElement.Attribute(attribute) ?? string.Empty;
		}
	}
}
