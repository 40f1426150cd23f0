/*
 * Extension methods on XElement run an XPath query relative to the element, take the first
 * matching element, and return its text, one of its attributes, or its text parsed as an integer,
 * falling back to a default or an empty string when nothing matches.
 */
using System.Xml.Linq;
using System.Xml.XPath;

	namespace RallaLin.library
	{
		public static class XElementEx
		{
			public static string PathValue(this XElement node, string path,string defaultValue)
			{
				var Node=node.XPathSelectElement(path);
				return Node==null ? defaultValue : Node.Value;
			}
	        
			public static string PathAttribute(this XElement node, string path,string attribute)
			{
				var Node=node.XPathSelectElement(path);
				if(Node==null)
					return string.Empty;
				var Attr=Node.Attribute(attribute);
				// A missing element and a missing attribute both give an empty string, so callers
				// cannot tell which was absent.
				return Attr==null ? string.Empty : Attr.Value;
			}
			
			public static int PathValue(this XElement node, string path,int defaultValue)
			{
				var Node=node.XPathSelectElement(path);
				if(Node==null)
					return defaultValue;
				int Value=0;
				// Text "42" yields 42, while "4.2", "abc" or empty text fall back to defaultValue.
				if(int.TryParse(Node.Value, out Value))
					return Value;
				return defaultValue;
			}
			public static string PathValue(this XElement node, string path)
			{
				var Node=node.XPathSelectElement(path);
				return Node==null ? string.Empty : Node.Value;
			}
		}
	}
