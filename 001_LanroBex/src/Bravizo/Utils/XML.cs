/*
 * Wraps XmlSerializer to turn objects into XML strings, files or an XmlDocument, and to turn
 * strings, bytes or XElement back into objects. XPath helpers read a child element's text or
 * attribute, with fallbacks. Each call builds its own serializer, optionally bound to a default
 * namespace, and disposes its readers and writers before returning. CustomStringWriter lets one
 * string overload report a chosen encoding.
 */
using System.Text;
using System.Xml.Serialization;
using System;
using System.Xml;
using System.IO;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Bravizo.Utils
{
	internal static class XML
	{
		/// <summary>
		/// The text comes from a StringWriter, whose encoding is UTF-16, so the XML declaration
		/// names utf-16.
		/// </summary>
		internal static string Serialize<T>(T obj, Formatting formatting = Formatting.Indented)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

			using (StringWriter textWriter = new StringWriter())
			{
				using (XmlTextWriter xmlWriter = new XmlTextWriter(textWriter) { Formatting = formatting })
				{
					xmlSerializer.Serialize(xmlWriter, obj);
					return textWriter.ToString();
				}
			}
		}

		/// <summary>
		/// Same as above, but the writer reports the given encoding, and the declaration names it.
		/// The returned text is still a .NET string.
		/// </summary>
		internal static string Serialize<T>(T obj, Encoding encoding, Formatting formatting = Formatting.Indented)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

			using (CustomStringWriter textWriter = new CustomStringWriter(encoding))
			{
				using (XmlTextWriter xmlWriter = new XmlTextWriter(textWriter) { Formatting = formatting })
				{
					xmlSerializer.Serialize(xmlWriter, obj);
					return textWriter.ToString();
				}
			}
		}

		/// <summary>
		/// Overwrites the file using the system default encoding and closes it, then reads the same
		/// file back with that encoding to return its text.
		/// </summary>
		internal static string Serialize<T>(T obj, string fileName)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

			using (StreamWriter textWriter = new StreamWriter(fileName, false, Encoding.Default))
			{
				using (XmlTextWriter xmlWriter = new XmlTextWriter(textWriter) { Formatting = Formatting.Indented })
				{
					xmlSerializer.Serialize(xmlWriter, obj);
				}
			}
			return File.ReadAllText(fileName, Encoding.Default);
		}

		internal static XmlDocument Serialize<T>(T input)
		{
			// The serializer is built from the runtime type of input, not from T, and is given a
			// default namespace.
			XmlSerializer ser = new XmlSerializer(input.GetType(), "http://schemas.yournamespace.com");
			XmlDocument doc = null;

			using (MemoryStream stream = new MemoryStream())
			{
				//serialize the object normally
				ser.Serialize(stream, input);

				// Rewinds the stream after writing. Otherwise the reader would start at the end
				// and find no XML.
				stream.Position = 0;

				//load it into an XmlDocument
				XmlReaderSettings settings = new XmlReaderSettings() { IgnoreWhitespace = true };
				using (XmlReader reader = XmlReader.Create(stream, settings))
				{
					doc = new XmlDocument();
					doc.Load(reader);
				}
			}
			return doc;
		}

		internal static T Deserialize<T>(string xmlData)
		{
			using (TextReader sr = new StringReader(xmlData))
			{
				return (T)new XmlSerializer(typeof(T)).Deserialize(sr);
			}
		}

		internal static T Deserialize<T>(string xmlData, XNamespace ns)
		{
			XmlSerializer ser = new XmlSerializer(typeof(T), ns.NamespaceName);

			XmlReaderSettings settings = new XmlReaderSettings();

			using (var sr = new StringReader(xmlData))
			{
				using (var xProductReader = XmlReader.Create(sr, settings))
				{
					return (T)ser.Deserialize(xProductReader);
				}
			}
		}

		internal static T Deserialize<T>(byte[] xmlData) => Deserialize<T>(xmlData, null, Encoding.Default);

		internal static T Deserialize<T>(byte[] xmlData, XNamespace ns) => Deserialize<T>(xmlData, ns, Encoding.Default);

		internal static T Deserialize<T>(byte[] xmlData, XNamespace ns, Encoding encoding)
		{
			using (TextReader sr = new StreamReader(new MemoryStream(xmlData), encoding))
			{
				// A null namespace picks the serializer that has no default namespace.
				if (ns == null)
				{
					return (T)new XmlSerializer(typeof(T)).Deserialize(sr);
				}
				return (T)new XmlSerializer(typeof(T), ns.NamespaceName).Deserialize(sr);
			}
		}

		internal static T Deserialize<T>(XElement xmlData)
		{
			return (T)new XmlSerializer(typeof(T)).Deserialize(xmlData.CreateReader());
		}

		internal static T Deserialize<T>(XElement xmlData, XNamespace ns)
		{
			return (T)new XmlSerializer(typeof(T), ns.NamespaceName).Deserialize(xmlData.CreateReader());
		}

		internal static string PathValue(this XElement node, string path)
		{
			XElement childNode = node.XPathSelectElement(path);
			if (childNode == null)
			{
				return string.Empty;
			}
			return childNode.Value;
		}

		internal static string PathValue(this XElement node, string path, string defaultValue)
		{
			XElement childNode = node.XPathSelectElement(path);
			if (childNode == null)
			{
				return defaultValue;
			}
			return childNode.Value;
		}

		/// <summary>
		/// Falls back to defaultValue when the element is missing or its text is not an int, for
		/// example "12a".
		/// </summary>
		internal static int PathValue(this XElement node, string path, int defaultValue)
		{
			XElement childNode = node.XPathSelectElement(path);
			if (childNode == null)
			{
				return defaultValue;
			}
			int result;
			if (int.TryParse(childNode.Value, out result))
			{
				return result;
			}
			return defaultValue;
		}

		/// <summary>
		/// A missing element gives an empty string, but an element without the attribute makes
		/// Attribute return null, so reading Value throws a NullReferenceException.
		/// </summary>
		internal static string PathAttribute(this XElement node, string path, string attribute)
		{
			XElement childNode = node.XPathSelectElement(path);
			if (childNode == null)
			{
				return string.Empty;
			}
			return childNode.Attribute(attribute).Value;
		}

	}

	/// <summary>
	/// A StringWriter subclass whose only change is to report the encoding passed in, so
	/// XmlTextWriter writes that name in the declaration.
	/// </summary>
	internal class CustomStringWriter : StringWriter
	{
		private Encoding MyEncoding = Encoding.Unicode;
		public CustomStringWriter(Encoding MyEncoding)
		{
			this.MyEncoding = MyEncoding;
		}

		public override Encoding Encoding
		{
			get { return MyEncoding; }
		}
	}
}
