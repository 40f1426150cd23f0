/*
 * Extension methods on XElement that run an XPath query from the given node and return the first
 * matching element's text or an attribute value, falling back to a caller default or an empty
 * string when nothing matches.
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
            // XPathSelectElement returns only the first match, so later matches are ignored.
            var xElement = node.XPathSelectElement(path);
            if (xElement == null)
                return defaultValue;
            return xElement.Value;		
		}
		public static string PathAttribute(this XElement node, string path, string attribute)
		{
			var xElement = node.XPathSelectElement(path);
			if (xElement == null)
				return string.Empty;
			// Missing element and missing attribute both give an empty string, so callers cannot
			// tell them apart.
			var xAttribute = xElement.Attribute(attribute);
			if (xAttribute == null)
				return string.Empty;
			return xAttribute.Value;
		}
		public static int PathValue(this XElement node, string path, int defaultValue)
        {

            var xElement = node.XPathSelectElement(path);
            if (xElement == null)
                return defaultValue;
            int myoutput = 0;
            // Text that is not a whole number, such as "12.5" or empty, returns defaultValue
            // rather than throwing.
            if (int.TryParse(xElement.Value, out myoutput))
                return myoutput;
            return defaultValue;
        }
		public static string PathValue(this XElement node, string path)
		{

			var xElement = node.XPathSelectElement(path);
			if (xElement == null)
				return string.Empty;			
			return xElement.Value;
		}
	}


}
