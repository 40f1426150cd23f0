/*
 * Resolves Id references for a XAdES signed XML: the overridden GetIdElement first asks the base
 * class, then falls back to the data of each object attached to the signature, walking its nodes
 * and trying the attribute spellings Id, id and ID in that order, returning the first element
 * found or null.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Xades;

namespace LanroBex.Xades
{
    internal class ExtendedSignedXml : XadesSignedXml
    {
        public ExtendedSignedXml() { }
        public ExtendedSignedXml(XmlElement signatureElement) : base(signatureElement) { }
        public ExtendedSignedXml(XmlDocument signatureDocument) : base(signatureDocument) { }

        public override XmlElement GetIdElement(XmlDocument document, string idValue)
        {
            // Recherche dans le document principal
            XmlElement el = base.GetIdElement(document, idValue);
            if (el != null) return el;
            // Recherche dans les objets de la signature
            foreach (System.Security.Cryptography.Xml.DataObject obj in m_signature.ObjectList)
            {
                el = GetIdElement(obj.Data, idValue);
                if (el != null)
                    return el;
            }
            return null;
        }

        private XmlElement GetIdElement(XmlNodeList data, string idValue)
        {
            if (data == null)
                return null;
            foreach (XmlNode node in data)
            {
                XmlElement el = GetIdElement(node, idValue);
                if (el != null)
                    return el;
            }
            return null;
        }
        private XmlElement GetIdElement(XmlNode node, string idValue)
        {
            if (node == null)
                return null;
            // A double quote would end the quoted XPath literal early, so such an id returns no
            // match instead of running an altered query.
            if (idValue != null && idValue.Contains("\""))
                return null;
            // The leading // starts each query at the root of the node's document, not only below
            // the node itself.
            XmlElement el = node.SelectSingleNode("//*[@Id=\"" + idValue + "\"]") as XmlElement;
            if (el != null) return el;
            el = node.SelectSingleNode("//*[@id=\"" + idValue + "\"]") as XmlElement;
            if (el != null) return el;
            el = node.SelectSingleNode("//*[@ID=\"" + idValue + "\"]") as XmlElement;
            return el;
        }
    }
}
