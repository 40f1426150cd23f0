/*
 * Reads an IHE XDM zip into one XdmMetadata per METADATA.XML found under IHE_XDM/, in path order.
 * Each XdmMetadata scans its ebRIM XML for document entries, loads each entry's file from the same
 * zip folder and folds the Association elements into a single AlertStatus. The zip is only open
 * inside LoadFromZipByte, so every file content is copied into a byte array before that method
 * returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace LanroBex.CDA
{
    /// <summary>
    /// Version link an IHE XDM submission declares on an earlier document (ebRIM Association types
    /// RPLC, APND, XFRM, XFRM_RPLC): the reader is warned that a document it holds is affected.
    /// </summary>
    public enum XdmAlertStatus
    {
        /// <summary>
        /// Kept when the metadata holds no RPLC, XFRM_RPLC, APND or XFRM association.
        /// </summary>
        Aucune,
        Remplacement,
        Complement,
        Transformation
    }

    /// <summary>A document entry (ebRIM ExtrinsicObject) of an XDM subset, with its file.</summary>
    public class XdmDocument
    {
        public string Id;
        public string UniqueId;
        public string Title;
        public string MimeType;
        public string Uri;
        /// <summary>
        /// Stays null when the entry has no URI slot or no zip entry matches it.
        /// </summary>
        public byte[] Content;
    }

    /// <summary>The METADATA.XML of one subset (IHE_XDM/SUBSETnn/).</summary>
    public class XdmMetadata
    {
        public readonly List<XdmDocument> Documents = new List<XdmDocument>();
        public XdmAlertStatus AlertStatus = XdmAlertStatus.Aucune;

        /// <summary>True when the subset holds a structured CDA document (text/xml), not only plain files.</summary>
        public bool ContainPertinent
        {
            get { return Documents.Any(d => string.Equals(d.MimeType, "text/xml", StringComparison.OrdinalIgnoreCase)); }
        }

        /// <summary>
        /// folder is the subset directory with its trailing slash; it is put before each document
        /// URI to find that document's file in zip.
        /// </summary>
        internal XdmMetadata(XDocument xml, string folder, ZipArchive zip)
        {
            // Elements are matched by local name only, so any namespace prefix is accepted; Title,
            // UniqueId and Uri each take the first match and are null when nothing matches.
            foreach (XElement eo in xml.Descendants().Where(e => e.Name.LocalName == "ExtrinsicObject"))
            {
                var doc = new XdmDocument
                {
                    Id = (string)eo.Attribute("id"),
                    MimeType = (string)eo.Attribute("mimeType"),
                    Title = eo.Elements().Where(e => e.Name.LocalName == "Name").Descendants().Where(e => e.Name.LocalName == "LocalizedString").Select(e => (string)e.Attribute("value")).FirstOrDefault(),
                    UniqueId = eo.Elements().Where(e => e.Name.LocalName == "ExternalIdentifier" && ((string)e.Attribute("identificationScheme")) == "urn:uuid:2e82c1f6-a085-4c72-9da3-8640a32e42ab").Select(e => (string)e.Attribute("value")).FirstOrDefault(),
                    Uri = eo.Elements().Where(e => e.Name.LocalName == "Slot" && ((string)e.Attribute("name")) == "URI").Descendants().Where(e => e.Name.LocalName == "Value").Select(e => e.Value).FirstOrDefault()
                };
                if (!string.IsNullOrEmpty(doc.Uri))
                {
                    // An exact lookup comes first, then a case-insensitive scan of all entries, so
                    // a URI "doc.xml" still finds "IHE_XDM/SUBSET01/DOC.XML".
                    ZipArchiveEntry entry = zip.GetEntry(folder + doc.Uri) ?? zip.Entries.FirstOrDefault(e => string.Equals(e.FullName, folder + doc.Uri, StringComparison.OrdinalIgnoreCase));
                    if (entry != null)
                        using (var s = entry.Open())
                        using (var m = new MemoryStream())
                        {
                            s.CopyTo(m);
                            doc.Content = m.ToArray();
                        }
                }
                Documents.Add(doc);
            }
            foreach (XElement a in xml.Descendants().Where(e => e.Name.LocalName == "Association"))
            {
                string type = ((string)a.Attribute("associationType") ?? string.Empty);
                // Keeps the text after the last colon; without a colon LastIndexOf gives -1 and
                // the whole value is kept, and a missing attribute gives an empty type that
                // matches nothing.
                type = type.Substring(type.LastIndexOf(':') + 1);
                // A replacement wins over everything and is never downgraded; APND and XFRM apply
                // only while nothing is set, so XFRM followed by APND leaves Transformation.
                if (type == "RPLC" || type == "XFRM_RPLC") AlertStatus = XdmAlertStatus.Remplacement;
                else if (type == "APND" && AlertStatus == XdmAlertStatus.Aucune) AlertStatus = XdmAlertStatus.Complement;
                else if (type == "XFRM" && AlertStatus == XdmAlertStatus.Aucune) AlertStatus = XdmAlertStatus.Transformation;
            }
        }
    }

    /// <summary>
    /// An IHE XDM archive (ITI-32, a zip with IHE_XDM/SUBSETnn/METADATA.XML and the documents).
    /// MainMetadata is the first subset.
    /// </summary>
    public class IHE_XDM
    {
        public readonly List<XdmMetadata> Subsets = new List<XdmMetadata>();
        /// <summary>
        /// Null when no subset has been loaded.
        /// </summary>
        public XdmMetadata MainMetadata { get { return Subsets.FirstOrDefault(); } }

        public void LoadFromZipByte(byte[] data)
        {
            // Emptied first so a second call does not add to the previous archive's subsets; a
            // load that fails part way leaves the list partly filled.
            Subsets.Clear();
            using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
            {
                // Backslashes are turned into slashes only for this test; sorting by full name
                // puts SUBSET01 before SUBSET02, which makes SUBSET01 the MainMetadata.
                foreach (ZipArchiveEntry entry in zip.Entries
                    .Where(e => e.FullName.Replace('\\', '/').StartsWith("IHE_XDM/", StringComparison.OrdinalIgnoreCase) && e.Name.Equals("METADATA.XML", StringComparison.OrdinalIgnoreCase))
                    .OrderBy(e => e.FullName, StringComparer.OrdinalIgnoreCase))
                {
                    XDocument xml;
                    using (var s = entry.Open()) xml = XDocument.Load(s);
                    // For "IHE_XDM/SUBSET01/METADATA.XML" the folder passed on is
                    // "IHE_XDM/SUBSET01/".
                    Subsets.Add(new XdmMetadata(xml, entry.FullName.Substring(0, entry.FullName.Length - entry.Name.Length), zip));
                }
            }
            // Thrown after the zip is closed, leaving Subsets empty.
            if (Subsets.Count == 0) throw new InvalidDataException("Archive IHE XDM sans IHE_XDM/SUBSET/METADATA.XML");
        }
    }
}
