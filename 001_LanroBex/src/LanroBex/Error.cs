/*
 * Turns a WCF FaultException into multi-line text: the fault code namespace, the code name and the
 * message come first, then one line per top-level element of the fault detail. Detail elements are
 * first gathered into a dictionary keyed by their local name, then appended in that dictionary's
 * enumeration order.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;

namespace LanroBex
{
	/// <summary>
	/// Classe permettant de récupérer le contenu des exceptions en général.
	/// </summary>
	public static class Error
	{
		public static String GetMessageFault(FaultException faultException)
		{
			string msg = null;
			MessageFault mf = faultException.CreateMessageFault();
			string exceptMessage = "EXCEPTION MESSAGE:\r\n" + faultException.Message + "\r\n";
			string exceptNamespace = "CODE NAMESPACE   : " + faultException.Code.Namespace;
			string exceptCode = "CODE NAME        : " + faultException.Code.Name;

			Dictionary<string, string> dicoFault = new Dictionary<string, string>();

			if (mf.HasDetail)
			{
				using (var reader = mf.GetReaderAtDetailContents())
				{
					// ReadNode moves past each element and end tags are consumed, so
					// every pass advances the reader.
					while (!reader.EOF)
					{
						if (reader.NodeType != System.Xml.XmlNodeType.EndElement)
						{
							var key = reader.LocalName;
							var codeString = "";
							if (reader.AttributeCount > 0)
								codeString = "code = " + reader.GetAttribute("code");
							// ReadNode consumes the whole element, so the value is its combined
							// inner text, prefixed by "code = X" only when the element carries
							// attributes.
							var value = codeString + " : " + new XmlDocument().ReadNode(reader).InnerText;

							// Two detail elements with the same local name make Add throw.
							dicoFault.Add(key, value);
						}
						else
							reader.ReadEndElement();
					}
				}
			}
			msg = exceptNamespace + "\r\n" + exceptCode + "\r\n" + exceptMessage + "\r\n";
			foreach (KeyValuePair<string, string> keyPair in dicoFault)
			{
				msg += keyPair.Key + ": " + keyPair.Value + "\r\n";
			}
			return msg;

		}

	}
}
