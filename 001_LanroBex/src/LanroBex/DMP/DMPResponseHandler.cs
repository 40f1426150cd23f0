/*
 * Computes the INSC identifier (a SHA-256 hash of a normalised first name, a YYMMDD birth date and
 * the first 13 characters of a NIR, plus a two-digit key), loads code lists from IHE SVS XML
 * files, checks XAdES signatures and builds them over an IHE manifest that references a document
 * and a submission set. It also holds factory helpers that fill DocumentRepository and
 * DocumentRegistry registry objects (slots, classifications, external identifiers, associations),
 * two plain code-list holder types, and a WCF endpoint behavior. The beneficiary overload of INSC
 * normalises the card date and chooses a NIR, then hands off to the string overload, which does
 * all validation and hashing. The only mutable shared state is the static lastError string.
 * Signing needs a certificate that carries a private key, and the manifest Id and the reference
 * pointing to it must stay in step.
 */
using Microsoft.Xades;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace LanroBex.DMP {

    /// <summary>
    /// Stateless helpers except for lastError, so all members can be called from anywhere without
    /// setup.
    /// </summary>
    public static class DMPUtils {
        /// <summary>
        /// Static and shared by every caller and thread. In this class it is written only by the
        /// beneficiary overload of INSC, so it can still hold an older message after later
        /// successful calls.
        /// </summary>
        public static string lastError = string.Empty;
        /// <summary>
        /// Returns the INSC for a card beneficiary, or an empty string when it can't be computed.
        /// For "801225"-style data it only reorders the date; all format checks happen in the
        /// string overload.
        /// </summary>
        public static string INSC(T_AsnBeneficiaire beneficiaire) {
            // When qualBenef is anything but "0", a certified NIR is required. Without one, the
            // message is stored and the method stops before hashing.
            if (beneficiaire.amo.qualBenef != "0" && string.IsNullOrWhiteSpace(beneficiaire.ident.nirCertifie)) {
                lastError = "Ayant Droit : NIR indisponible, impossible de calculer l'INS-C";
                return string.Empty;
            }
            // The usual first name is what gets hashed as the first-name part.
            string prenomNaissance = beneficiaire.ident.prenomUsuel;
            //date de la carte JJMMAAAA (ou JJMMAA), passee a INSC en AAMMJJ
            string dateNaissance = beneficiaire.ident.naissance.Item;
            DateTime tmpDate;
            if (!DateTime.TryParse(dateNaissance, out tmpDate)) {
                // When TryParse fails, an 8- or 6-character card date is reversed to YYMMDD. For
                // example, "25121980" becomes "80" + "12" + "25" = "801225", and "251280" gives
                // the same result. Any other length is passed on unchanged and rejected later.
                if (dateNaissance.Length == 8 || dateNaissance.Length == 6)
                    dateNaissance = dateNaissance.Substring(dateNaissance.Length - 2) + dateNaissance.Substring(2, 2) + dateNaissance.Substring(0, 2);
            } else {
                // A date that DateTime can parse (which depends on the current culture) goes
                // straight to two-digit-year form.
                dateNaissance = tmpDate.ToString("yyMMdd");
            }
            string NIROriginel = string.Empty;
            NIROriginel = beneficiaire.ident.nirCertifie;
            // The plain NIR is a fallback only when there is no certified one. Because of the
            // check above, that can happen only when qualBenef is "0".
            if (string.IsNullOrWhiteSpace(NIROriginel)) {
                NIROriginel = beneficiaire.ident.nir;
            }
            // The chosen NIR still contains its two-digit key. The string overload removes
            // separators and checks the length.
            return INSC(prenomNaissance, dateNaissance, NIROriginel);
        }

        /// <summary>
        /// Builds the 22-character INSC: a 20-digit zero-padded number followed by a 2-digit key.
        /// It returns an empty string on any bad input. The first name must be non-empty, the date
        /// must reduce to 6 digits, and the NIR must reduce to exactly 15 characters ending in 2
        /// digits.
        /// </summary>
        public static string INSC(string svPrenom, string svDate, string svNirAvecCle) {
            // An empty first name returns at once. A null one would throw here.
            if (svPrenom.Length == 0) return string.Empty;

            //supprimer les espaces dans le prenom
            svPrenom = svPrenom.Replace(" ", "");

            //extraire les 10 premières lettres alphabetiques en majuscules
            string suffPrenom = string.Empty;
            // Only letters are kept. Accented capitals are folded to their base letter, and every
            // other character (digits, hyphens, apostrophes) is dropped. Example: "Jean-Marie"
            // becomes "JEANMARIE".
            foreach (char x in svPrenom.ToUpper().ToCharArray()) {
                //premier cas, ABCDEFGHIJKLMNOPQRSTUVWXYZ
                if ("ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(x) >= 0) {
                    suffPrenom += x.ToString();
                }
                //second cas ÀÁÂÃÄÅÆ
                else if ("ÀÁÂÃÄÅÆ".IndexOf(x) >= 0) {
                    suffPrenom += "A";
                }
                //cas special Ç
                else if ("Ç".IndexOf(x) >= 0) {
                    suffPrenom += "C";
                }
                //troisieme cas ÈÉÊË
                else if ("ÈÉÊË".IndexOf(x) >= 0) {
                    suffPrenom += "E";
                }
                //quatrieme cas ÌÍÎÏ
                else if ("ÌÍÎÏ".IndexOf(x) >= 0) {
                    suffPrenom += "I";
                }
                //cinquieme cas ÒÓÔÕÖØ
                else if ("ÒÓÔÕÖØ".IndexOf(x) >= 0) {
                    suffPrenom += "O";
                }
                //sixieme cas ÙÚÛÜ
                else if ("ÙÚÛÜ".IndexOf(x) >= 0) {
                    suffPrenom += "U";
                }
                //Septieme cas Ý
                else if ("Ý".IndexOf(x) >= 0) {
                    suffPrenom += "Y";
                }
                //huitieme cas cas special Ð
                else if ("Ð".IndexOf(x) >= 0) {
                    suffPrenom += "D";
                }
                //cas special Ñ
                else if ("Ñ".IndexOf(x) >= 0) {
                    suffPrenom += "N";
                }
                //cas special ß
                else if ("ß".IndexOf(x) >= 0) {
                    suffPrenom += "B";
                }
                // Stops once 10 letters are collected, so longer names are cut to their first 10
                // kept letters.
                if (suffPrenom.Length == 10) {
                    break;
                }
            }
            //completer le suffixe prenom avec des espaces s'il contient moins de 10 lettres
            if (suffPrenom.Length < 10) {
                // Short names are padded with spaces to a fixed 10 characters. For example,
                // "JEANMARIE" becomes "JEANMARIE ", so the hashed text is always 10 + 6 + 13 = 29
                // characters.
                suffPrenom = suffPrenom.PadRight(10, ' ');
            }
            //extraire les 6 chiffres de la date YYMMDD
            //si le format est correct, l'extraction doit retourner 6 chiffres
            string suffDate = svDate;
            long dateNumeric = 0;
            DateTime dt;
            // Tries four date forms in order: anything DateTime parses in the current culture,
            // then DD/MM/YY or DD/MM/YYYY, then a 6-digit YYMMDD string, then an 8-digit string
            // from which the first two characters are dropped (for example, "19801225" becomes
            // "801225").
            if (DateTime.TryParse(svDate, out dt)) {
                suffDate = dt.ToString("yyMMdd");
            }
            //format DD/MM/YYYY ou DD/MM/YY
            else if (svDate.Contains("/")) {
                // The pieces are read as day, month and year and rebuilt as year, month, day. For
                // example, "25/12/1980" becomes "80" + "12" + "25".
                string[] stabDate = svDate.Split('/');
                if (stabDate.Length < 3)
                    return string.Empty;
                else {
                    //on verifi la taille de l'annee
                    if (stabDate[2].Length == 2) {
                        // A two-digit year is used as is, and a four-digit year keeps its last two
                        // digits. Any other year length returns empty.
                        suffDate = stabDate[2];
                    } else if (stabDate[2].Length == 4) {
                        suffDate = stabDate[2].Substring(2, 2);
                    } else {
                        return string.Empty;
                    }

                    //verifier la taille du mois
                    if (stabDate[1].Length != 2)
                        return string.Empty;
                    else {
                        suffDate += stabDate[1];
                    }

                    //verifier la taille du jour
                    if (stabDate[0].Length != 2)
                        return string.Empty;
                    else {
                        suffDate += stabDate[0];
                    }
                }
            }
            else if (svDate.Length == 6) {
                //si l'on ne trouve pas 6 chiffres, le format n'est pas respecté
                if (!long.TryParse(svDate, out dateNumeric))
                    return string.Empty;
                // A 6-character value is taken to be YYMMDD already, as produced by the
                // beneficiary overload.
                suffDate = svDate;
            } else if (svDate.Length == 8) {
                //si l'on ne trouve pas 8 chiffres, le format n'est pas respecté
                if (!long.TryParse(suffDate, out dateNumeric))
                    return string.Empty;
                // Substring(2) keeps the last six of the eight characters, so this form expects
                // the century first (YYYYMMDD).
                suffDate = svDate.Substring(2);
            }
            // Final check for every path: exactly 6 characters that parse as a number. Other
            // lengths that fell through all branches stop here.
            if (suffDate.Length != 6 || !long.TryParse(suffDate, out dateNumeric))
                return string.Empty;
            //decouper le NIR avec la cle de controle
            string suffNir = string.Empty;
            string suffKeyNir = string.Empty;

            if (string.IsNullOrWhiteSpace(svNirAvecCle)) {
                return string.Empty;
            }

            // Hyphens, dots and spaces are removed first. For example, "1 80 12 75 123 456 78"
            // becomes a 15-character string.
            svNirAvecCle = svNirAvecCle.Replace("-", "");
            svNirAvecCle = svNirAvecCle.Replace(".", "");
            svNirAvecCle = svNirAvecCle.Replace(" ", "");

            //le nir contient 13 chiffres et une clé sur deux chiffres
            if (svNirAvecCle.Length != 15)
                return string.Empty;
            //NIR sur 13 chiffre et 2 caractères pour la cle
            suffNir = svNirAvecCle.Substring(0, 13);
            // The last two characters are the NIR key. It is only checked to be numeric and is not
            // included in the hash; only the first 13 characters are hashed.
            suffKeyNir = svNirAvecCle.Substring(13, 2);
            if (suffNir.Length != 13)
                return string.Empty;
            //verifier que la cle est bien numerique
            if (suffKeyNir.Length != 2 || !long.TryParse(suffKeyNir, out dateNumeric))
                return string.Empty;
            //concatenation pour creer le prénom+date+nir
            string tConcaten = suffPrenom + suffDate + suffNir;
            //encodage 

            var sha = System.Security.Cryptography.SHA256.Create();

            // The 29-character string is hashed as UTF-8 with SHA-256, and the 32-byte digest is
            // written out as 64 lowercase hex digits.
            byte[] tSHAInput = Encoding.UTF8.GetBytes(tConcaten);
            byte[] tSHAOutput = sha.ComputeHash(tSHAInput);

            StringBuilder shaStr = new StringBuilder();
            for (int i = 0; i < tSHAOutput.Length; i++) {
                shaStr.Append(tSHAOutput[i].ToString("x2"));
            }
            // The first 16 hex digits (the first 8 digest bytes, read big-endian) give an unsigned
            // 64-bit number. It has at most 20 decimal digits, which matches the 20-zero format
            // used below.
            UInt64 ui64value = UInt64.Parse(shaStr.ToString().Substring(0, 16), System.Globalization.NumberStyles.HexNumber);
            UInt64 uiModulo = ui64value % 97;
            // The key is 97 minus the remainder, so it always falls between 1 and 97. For example,
            // a remainder of 5 gives 92, and a remainder of 0 gives 97.
            int keyCalc = Convert.ToInt16(97 - uiModulo);
            // The number is zero-padded to 20 digits and the key to 2, so the result is always 22
            // characters long.
            return ui64value.ToString("00000000000000000000") + keyCalc.ToString("00");
        }

        /// <summary>
        /// Reads every Concept element in the IHE SVS namespace, wherever it sits in the file. Each
        /// becomes an item holding its code, displayName and codeSystem (as oid), in document
        /// order, duplicates included.
        /// </summary>
        public static List<CodeListItem> CodeListFromFile(string fileName) {
            XNamespace ns = "urn:ihe:iti:svs:2008";
            XElement doc = XElement.Load(fileName, LoadOptions.PreserveWhitespace);

            // Each Concept is expected to carry all three attributes. Attribute(...).Value is read
            // directly.
            return (from item in doc.Descendants(ns + "Concept")
                    select new CodeListItem {
                        code = item.Attribute("code").Value ?? string.Empty,
                        displayName = item.Attribute("displayName").Value ?? string.Empty,
                        oid = item.Attribute("codeSystem").Value ?? string.Empty
                    }).ToList();
        }

        /// <summary>
        /// Same as the single-argument overload, but keeps only the Concepts whose codeSystem
        /// equals the given oid exactly.
        /// </summary>
        public static List<CodeListItem> CodeListFromFile(string fileName, string oid) {
            XNamespace ns = "urn:ihe:iti:svs:2008";
            XElement doc = XElement.Load(fileName, LoadOptions.PreserveWhitespace);

            return (from item in doc.Descendants(ns + "Concept").Where(item => item.Attribute("codeSystem").Value == oid)
                    select new CodeListItem {
                        code = item.Attribute("code").Value ?? string.Empty,
                        displayName = item.Attribute("displayName").Value ?? string.Empty,
                        oid = item.Attribute("codeSystem").Value ?? string.Empty
                    }).ToList();
        }

        /// <summary>
        /// Builds a lookup keyed by code for one code system. When a code appears more than once,
        /// the first Concept in document order wins and later ones are skipped.
        /// </summary>
        public static Dictionary<string, CodeListItem> DicoCodeListFromFile(string fileName, string oid) {
            XNamespace ns = "urn:ihe:iti:svs:2008";
            XElement doc = XElement.Load(fileName, LoadOptions.PreserveWhitespace);

            Dictionary<string, CodeListItem> dico = new Dictionary<string, CodeListItem>();
            foreach (var item in doc.Descendants(ns + "Concept").Where(t => t.Attribute("codeSystem").Value == oid)) {
                // Guarding with ContainsKey stops Dictionary.Add from throwing on duplicate codes.
                if (!dico.ContainsKey(item.Attribute("code").Value)) {
                    // The constructor takes its arguments in the order oid, code, label, which
                    // differs from the field order used elsewhere.
                    dico.Add(item.Attribute("code").Value, new CodeListItem(item.Attribute("codeSystem").Value, item.Attribute("code").Value, item.Attribute("displayName").Value));
                }
            }
            return dico;
        }

        /// <summary>
        /// Pairs two codes from each MappedConcept. The first line is the first Concept in either
        /// of the two listed code systems, and the second line is the first Concept in the third
        /// listed system. A MappedConcept is kept only when both are found. Only code and oid are
        /// filled; displayName stays null.
        /// </summary>
        public static List<X16CodeListItem> DicoCodeListFromFile2(string fileName) {
            XNamespace ns = "urn:ihe:iti:svs:2008";
            XElement doc = XElement.Load(fileName, LoadOptions.PreserveWhitespace);
            List<X16CodeListItem> codes = new List<X16CodeListItem>();
            foreach (var item in doc.Descendants(ns + "MappedConcept")) {
                X16CodeListItem cli = new X16CodeListItem();
                cli.codeLigne1 = new CodeListItem();
                //on filtre pour uniquement récupérer le code CCAM
                var node = item.Descendants(ns + "Concept").FirstOrDefault(t => t.Attribute("codeSystem").Value == "2.16.840.1.113883.6.1" || t.Attribute("codeSystem").Value == "1.2.250.1.213.1.1.4.12");
                if (node != null) {
                    cli.codeLigne1.code = node.Attribute("code").Value;
                    cli.codeLigne1.oid = node.Attribute("codeSystem").Value;
                    cli.codeLigne2 = new CodeListItem();
                    var node2 = item.Descendants(ns + "Concept").FirstOrDefault(t => t.Attribute("codeSystem").Value == "1.2.250.1.213.1.1.4.1");
                    // If the second code is missing, the half-filled pair is dropped before it is
                    // added.
                    if (node2 == null) continue;
                    cli.codeLigne2.code = node2.Attribute("code").Value;
                    cli.codeLigne2.oid = node2.Attribute("codeSystem").Value;
                    codes.Add(cli);
                }
            }
            return codes;
        }

        /// <summary>
        /// Pairs the first and the last Concept of each MappedConcept, whatever their code systems.
        /// When a MappedConcept holds a single Concept, both lines get that same code.
        /// </summary>
        public static List<X16CodeListItem> DicoCodeListFromMappedFile(string fileName) {
            XNamespace ns = "urn:ihe:iti:svs:2008";
            XElement doc = XElement.Load(fileName, LoadOptions.PreserveWhitespace);
            List<X16CodeListItem> codes = new List<X16CodeListItem>();
            foreach (var item in doc.Descendants(ns + "MappedConcept")) {
                X16CodeListItem cli = new X16CodeListItem();
                cli.codeLigne1 = new CodeListItem();
                // First() throws when a MappedConcept has no Concept, so the null check after it
                // never sees null from an empty element.
                var node = item.Descendants(ns + "Concept").First();
                if (node != null) {
                    cli.codeLigne1.code = node.Attribute("code").Value;
                    cli.codeLigne1.oid = node.Attribute("codeSystem").Value;
                    cli.codeLigne2 = new CodeListItem();
                    var node2 = item.Descendants(ns + "Concept").Last();
                    cli.codeLigne2.code = node2.Attribute("code").Value;
                    cli.codeLigne2.oid = node2.Attribute("codeSystem").Value;
                    codes.Add(cli);
                }
            }
            return codes;
        }

        /// <summary>
        /// Contrôle de la signature d'documentEntry
        /// </summary>
        /// <param name="xmlDocument"></param>
        public static void checkSignature(XmlDocument xmlDocument) {
            // Checks the first Signature element in the document: the XML-DSig signature, that all
            // certificates match, the QualifyingProperties target, and the qualifying properties.
            // It returns normally when valid and throws otherwise.
            try {
                LanroBex.Xades.ExtendedSignedXml xadesSignedXml = new LanroBex.Xades.ExtendedSignedXml();
                // This lookup matches only the unprefixed qualified name "Signature". The
                // namespace-aware call below also finds prefixed forms such as ds:Signature.
                XmlNodeList signatureNodes = xmlDocument.GetElementsByTagName("Signature");
                if (signatureNodes.Count == 0) {
                    signatureNodes = xmlDocument.GetElementsByTagName("Signature", "http://www.w3.org/2000/09/xmldsig#");
                }
                xadesSignedXml.LoadXml((XmlElement)signatureNodes[0]);

                // The checks are OR-ed together into one mask, so all four must pass for
                // XadesCheckSignature to return true.
                XadesCheckSignatureMasks masks = XadesCheckSignatureMasks.CheckXmldsigSignature;
                masks |= XadesCheckSignatureMasks.CheckSameCertificate;
                masks |= XadesCheckSignatureMasks.CheckQualifyingPropertiesTarget;
                masks |= XadesCheckSignatureMasks.CheckQualifyingProperties;
                // A failed check is reported as a CryptographicException, so callers see every
                // kind of failure as an exception, never as a return value.
                if (!xadesSignedXml.XadesCheckSignature(masks)) {
                    throw new System.Security.Cryptography.CryptographicException("Signature invalide");
                }
                string signatureStandard = xadesSignedXml.SignatureStandard.ToString();
            } catch (Exception ex) {
                var ina = ex.InnerException;
                // A bare throw rethrows the original exception with its stack trace unchanged.
                throw;
            }
        }

        //this method ensures that the ds namespace prefix is present on all elements from the current element
        public static void SetPrefix(String prefix, XmlNode node) {
            // Sets the prefix on this node and, recursively, on every child node in the XML-DSig
            // namespace. Nodes in other namespaces keep their prefix, but their children are still
            // visited. Attributes are not visited, because ChildNodes does not include them.
            if (node.NamespaceURI == "http://www.w3.org/2000/09/xmldsig#") {
                node.Prefix = prefix;
            }

            foreach (XmlNode child in node.ChildNodes) {
                SetPrefix(prefix, child);
            }
        }


        /// <summary>
        /// Returns UTF-8 bytes of an XML declaration followed by a ds:Signature. The only signed
        /// reference points to a manifest holding a submission-set reference and a reference whose
        /// digest comes from the given document. The signature also carries a purpose-of-signature
        /// property and XAdES qualifying properties built from the certificate chain. The
        /// certificate must have an accessible private key.
        /// </summary>
        public static byte[] getXadesSignature(XmlDocument document, string documentOID, string submissionSetOID, string signatureOID, System.Security.Cryptography.X509Certificates.X509Certificate2 signatureCertificate) {
            string xadesSignature = "";
            try {
                // Create the KeyInfo containing the X509Data.
                System.Security.Cryptography.Xml.KeyInfo keyInfo = new System.Security.Cryptography.Xml.KeyInfo();
                // The signing certificate goes into KeyInfo, so verifiers can read it from the
                // signature itself.
                keyInfo.AddClause(new System.Security.Cryptography.Xml.KeyInfoX509Data(signatureCertificate));

                //creation d'une reference sur le documentEntry
                System.Security.Cryptography.Xml.XmlDsigC14NWithCommentsTransform transform = new System.Security.Cryptography.Xml.XmlDsigC14NWithCommentsTransform();
                // The document is canonicalised with comments and hashed with SHA-1. This
                // precomputed digest goes into the reference, because the urn:oid URI can't be
                // resolved while signing.
                transform.LoadInput(document);
                System.Security.Cryptography.SHA1 sha1 = System.Security.Cryptography.SHA1.Create();
                byte[] digestedBytes = transform.GetDigestedOutput(sha1);

                var reference = new System.Security.Cryptography.Xml.Reference();
                reference.DigestMethod = "http://www.w3.org/2000/09/xmldsig#sha1";
                reference.AddTransform(new System.Security.Cryptography.Xml.XmlDsigC14NWithCommentsTransform());
                reference.Uri = "urn:oid:" + documentOID;
                reference.DigestValue = digestedBytes;

                // This reference gets no transform and has its DigestValue set to a single zero
                // byte instead of a computed digest.
                System.Security.Cryptography.Xml.Reference submissionSetReference = new System.Security.Cryptography.Xml.Reference();
                submissionSetReference.DigestMethod = "http://www.w3.org/2000/09/xmldsig#sha1";
                submissionSetReference.Uri = "urn:oid:" + submissionSetOID;
                submissionSetReference.DigestValue = new byte[] { 0 };

                //Manifest
                XmlDocument childDocument = new XmlDocument();
                childDocument.PreserveWhitespace = true;
                // The Id "IHEManifest" is what the "#IHEManifest" reference below resolves. Both
                // strings must change together.
                XmlElement manifestElement = childDocument.CreateElement("ds", "Manifest", "http://www.w3.org/2000/09/xmldsig#");
                manifestElement.SetAttribute("Id", "IHEManifest");
                // Append order fixes the order of references in the manifest: submission set
                // first, then the document.
                manifestElement.AppendChild(childDocument.ImportNode(submissionSetReference.GetXml(), true));
                manifestElement.AppendChild(childDocument.ImportNode(reference.GetXml(), true));
                childDocument.AppendChild(manifestElement);

                //creation de la SignedInfo
                var signedXml = new LanroBex.Xades.ExtendedSignedXml();
                // Reading PrivateKey requires the certificate to hold its private key, otherwise
                // there is nothing to sign with.
                signedXml.SigningKey = signatureCertificate.PrivateKey;
                signedXml.KeyInfo = keyInfo;
                signedXml.SignedInfo.CanonicalizationMethod = "http://www.w3.org/TR/2001/REC-xml-c14n-20010315#WithComments";
                // The Signature Id is also used as the target of the signature property and of the
                // XAdES QualifyingProperties, so all three refer to one value.
                signedXml.Signature.Id = signatureOID;
                //ajouter le prefix ds sur les attributs de manifestElement
                //recursif
                SetPrefix("ds", childDocument);
                // The ds prefix is applied before the manifest is wrapped in an object, so the
                // canonical form that gets digested already carries it.
                var objet = new System.Security.Cryptography.Xml.DataObject();
                objet.Data = childDocument.ChildNodes;
                signedXml.AddObject(objet);

                var reference2 = new System.Security.Cryptography.Xml.Reference();
                reference2.DigestMethod = "http://www.w3.org/2000/09/xmldsig#sha1";
                reference2.Type = "http://www.w3.org/2000/09/xmldsig#Manifest";
                // The reference type marks the target as a Manifest, and the same-document URI
                // points at the manifest object added above.
                reference2.Uri = "#IHEManifest";


                //encapsuler l element manifest avec xmldsig#
                reference2.AddTransform(new System.Security.Cryptography.Xml.XmlDsigC14NWithCommentsTransform());

                // This is the only reference added directly to SignedInfo. The document is covered
                // through the manifest's digest values.
                signedXml.AddReference(reference2);

                //SignedProperties
                XmlDocument signedPropertiesDocument = new XmlDocument();
                // A separate document holds ds:SignatureProperties, with one SignatureProperty
                // whose text content is a fixed OID.
                XmlElement signedPropertiesElement = signedPropertiesDocument.CreateElement("ds", "SignatureProperties", "http://www.w3.org/2000/09/xmldsig#");
                XmlElement signaturePropertyElement = signedPropertiesDocument.CreateElement("ds", "SignatureProperty", "http://www.w3.org/2000/09/xmldsig#");
                signaturePropertyElement.SetAttribute("Id", "purposeOfSignature");
                // Target points at the signature's own Id, tying the property to this signature.
                signaturePropertyElement.SetAttribute("Target", "#" + signatureOID);
                XmlText signedPropertiesContentNode = signedPropertiesDocument.CreateTextNode("1.2.840.10065.1.12.1.14");
                signaturePropertyElement.AppendChild(signedPropertiesContentNode);
                signedPropertiesElement.AppendChild(signaturePropertyElement);
                signedPropertiesDocument.AppendChild(signedPropertiesElement);
                var objet2 = new System.Security.Cryptography.Xml.DataObject();
                objet2.Data = signedPropertiesDocument.ChildNodes;
                signedXml.AddObject(objet2);

                //Gestion des informations XADES
                XadesObject qualifyingObject = new XadesObject();

                // The XAdES target uses the same "#"+signatureOID form as the signature property.
                qualifyingObject.QualifyingProperties.Target = "#" + signatureOID;

                System.Security.Cryptography.X509Certificates.X509Chain chain = new System.Security.Cryptography.X509Certificates.X509Chain();

                // Configure X509 chain policy.
                chain.ChainPolicy.RevocationFlag = System.Security.Cryptography.X509Certificates.X509RevocationFlag.EntireChain;
                // Revocation is not checked and no verification flags are set, so Build only
                // assembles the chain from the signing certificate upward.
                chain.ChainPolicy.RevocationMode = System.Security.Cryptography.X509Certificates.X509RevocationMode.NoCheck;
                chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 0, 30);
                chain.ChainPolicy.VerificationFlags = System.Security.Cryptography.X509Certificates.X509VerificationFlags.NoFlag;

                // Build X509Chain for signing certificate.
                chain.Build(signatureCertificate);

                // Store certificate and issuer informations.
                System.Security.Cryptography.X509Certificates.X509ChainElementEnumerator e = chain.ChainElements.GetEnumerator();
                // ChainElements starts with the signing certificate and walks toward the root.
                // Each element becomes one Cert entry in that order.
                while (e.MoveNext()) {
                    System.Security.Cryptography.X509Certificates.X509ChainElement element = e.Current;
                    Cert xcert = new Cert();

                    // Element n-th issuer name.
                    String certIssuerName = element.Certificate.IssuerName.Name.Replace(", ", ",");
                    xcert.IssuerSerial.X509IssuerName = certIssuerName;

                    // Element n-th serial number.
                    byte[] serialBytes = element.Certificate.GetSerialNumber();
                    // GetSerialNumber returns little-endian bytes. They are reversed so the
                    // BigInteger type can turn them into a base-10 serial number string.
                    Array.Reverse(serialBytes);
                    ScottGarland.BigInteger bi = new ScottGarland.BigInteger(serialBytes);
                    xcert.IssuerSerial.X509SerialNumber = bi.ToString(10);

                    // Element n-th cert digest.
                    xcert.CertDigest.DigestMethod.Algorithm = "http://www.w3.org/2000/09/xmldsig#sha1";
                    // GetCertHash returns the SHA-1 hash of the certificate, which matches the
                    // sha1 algorithm declared on the line above.
                    xcert.CertDigest.DigestValue = element.Certificate.GetCertHash();

                    qualifyingObject.QualifyingProperties.SignedProperties.SignedSignatureProperties.SigningCertificate.CertCollection.Add(xcert); ;
                }
                // Signing time uses the machine's local clock.
                qualifyingObject.QualifyingProperties.SignedProperties.SignedSignatureProperties.SigningTime = System.DateTime.Now;
                qualifyingObject.QualifyingProperties.SignedProperties.SignedSignatureProperties.SignaturePolicyIdentifier.SignaturePolicyImplied = true;

                // The qualifying properties are attached before ComputeSignature, so they are in
                // place when the signature is computed.
                signedXml.AddXadesObject(qualifyingObject);

                //signature
                signedXml.ComputeSignature();

                // The XML declaration string is taken from a throwaway XmlDocument and prepended
                // by plain string concatenation.
                xadesSignature = new XmlDocument().CreateXmlDeclaration("1.0", "UTF-8", null).OuterXml + signedXml.GetXml().OuterXml;
            } catch (Exception ex) {
                // The message is written to the console and the exception is rethrown, so callers
                // never get a partial result.
                Console.WriteLine(ex.Message);
                throw;
            }
            var encoding = Encoding.UTF8;
            return encoding.GetBytes(xadesSignature);
        }

        #region "Repository"

        /// <summary>
        /// Wraps one value into a one-element array for the multi-value overload.
        /// </summary>
        public static LanroBex.DMP.DocumentRepository.SlotType1 createRepoSlot(string name, string value) {
            return createRepoSlot(name, new string[] { value });
        }
        public static LanroBex.DMP.DocumentRepository.SlotType1 createRepoSlot(string name, string[] values) {
            LanroBex.DMP.DocumentRepository.SlotType1 s = new LanroBex.DMP.DocumentRepository.SlotType1();
            // A null name leaves the slot's name unset. The value list is always created.
            if (name != null) {
                s.name = name;
            }
            s.ValueList = new LanroBex.DMP.DocumentRepository.ValueListType();
            s.ValueList.Value = values;
            return s;
        }
        /// <summary>
        /// Creates one LocalizedString, defaulting to lang "FR" and charset "UTF8".
        /// </summary>
        public static LanroBex.DMP.DocumentRepository.InternationalStringType createRepoInternationalStringType(string value, string lang = "FR", string charset = "UTF8") {
            LanroBex.DMP.DocumentRepository.InternationalStringType c = new LanroBex.DMP.DocumentRepository.InternationalStringType();
            c.LocalizedString = new LanroBex.DMP.DocumentRepository.LocalizedStringType[] { new LanroBex.DMP.DocumentRepository.LocalizedStringType() { charset = charset, lang = lang, value = value } };
            return c;
        }
        /// <summary>
        /// Argument order is scheme, id, then classifiedObject. createRepoClassificationNode takes
        /// classifiedObject before id. A null nodeRepresentation or name leaves that field unset.
        /// </summary>
        public static LanroBex.DMP.DocumentRepository.ClassificationType createRepoClassificationScheme(string classificationScheme, string id, string classifiedObject, string nodeRepresentation, LanroBex.DMP.DocumentRepository.SlotType1[] Slots, string name = null) {
            LanroBex.DMP.DocumentRepository.ClassificationType cs = new LanroBex.DMP.DocumentRepository.ClassificationType();
            cs.classificationScheme = classificationScheme;
            cs.classifiedObject = classifiedObject;
            cs.id = id;
            cs.Slot = Slots;
            if (nodeRepresentation != null) {
                cs.nodeRepresentation = nodeRepresentation;
            }
            if (name != null) {
                cs.Name = createRepoInternationalStringType(name);
            }
            return cs;
        }
        /// <summary>
        /// Classification by node rather than scheme. The arguments are ordered node,
        /// classifiedObject, then id.
        /// </summary>
        public static LanroBex.DMP.DocumentRepository.ClassificationType createRepoClassificationNode(string classificationNode, string classifiedObject, string id, string nodeRepresentation) {
            LanroBex.DMP.DocumentRepository.ClassificationType cn = new LanroBex.DMP.DocumentRepository.ClassificationType();
            cn.classificationNode = classificationNode;
            cn.classifiedObject = classifiedObject;
            cn.id = id;
            if (nodeRepresentation != null) {
                cn.nodeRepresentation = nodeRepresentation;
            }
            return cn;
        }
        /// <summary>
        /// Builds the identifier with the four-argument overload, then adds a localized name.
        /// </summary>
        public static LanroBex.DMP.DocumentRepository.ExternalIdentifierType createRepoExternalIdentifier(string id, string identificationScheme, string registryObject, string value, string name) {
            LanroBex.DMP.DocumentRepository.ExternalIdentifierType ei = createRepoExternalIdentifier(id, identificationScheme, registryObject, value);
            ei.Name = createRepoInternationalStringType(name);
            return ei;
        }
        public static LanroBex.DMP.DocumentRepository.ExternalIdentifierType createRepoExternalIdentifier(string id, string identificationScheme, string registryObject, string value) {
            LanroBex.DMP.DocumentRepository.ExternalIdentifierType ei = new LanroBex.DMP.DocumentRepository.ExternalIdentifierType();
            ei.id = id;
            ei.identificationScheme = identificationScheme;
            ei.registryObject = registryObject;
            ei.value = value;
            return ei;
        }
        /// <summary>
        /// Delegates to createRepoClassificationScheme with null slots, then assigns the slots and
        /// name, so the result matches calling that method directly.
        /// </summary>
        public static LanroBex.DMP.DocumentRepository.ClassificationType createRepoClassification(string classificationScheme, string id, string classifiedObject, string nodeRepresentation, LanroBex.DMP.DocumentRepository.SlotType1[] slots, string name) {
            LanroBex.DMP.DocumentRepository.ClassificationType c = createRepoClassificationScheme(classificationScheme, id, classifiedObject, nodeRepresentation, null);
            c.Slot = slots;
            if (name != null) {
                c.Name = createRepoInternationalStringType(name);
            }
            return c;
        }
        /// <summary>
        /// Name and Description are always wrapped as FR/UTF8 localized strings, even when they are
        /// null.
        /// </summary>
        public static LanroBex.DMP.DocumentRepository.ExtrinsicObjectType createRepoExtrinsicObject(string id, string mimeType, string objectType, LanroBex.DMP.DocumentRepository.SlotType1[] slots, string name, string description, LanroBex.DMP.DocumentRepository.ClassificationType[] classifications, LanroBex.DMP.DocumentRepository.ExternalIdentifierType[] externalIdentifiers) {
            LanroBex.DMP.DocumentRepository.ExtrinsicObjectType eo = new LanroBex.DMP.DocumentRepository.ExtrinsicObjectType();
            eo.id = id;
            eo.mimeType = mimeType;
            eo.objectType = objectType;
            eo.Slot = slots;
            eo.Name = createRepoInternationalStringType(name);
            eo.Description = createRepoInternationalStringType(description);
            eo.Classification = classifications;
            eo.ExternalIdentifier = externalIdentifiers;
            return eo;
        }
        /// <summary>
        /// Slot name and value are strings, not arrays, so at most one slot is attached.
        /// </summary>
        public static LanroBex.DMP.DocumentRepository.AssociationType1 createRepoAssociation(string associationType, string id, string objectType, string sourceObject, string targetObject, string slotName, string slotValue) {
            LanroBex.DMP.DocumentRepository.AssociationType1 association = new LanroBex.DMP.DocumentRepository.AssociationType1();
            association.associationType = associationType;
            association.id = id;
            association.objectType = objectType;
            association.sourceObject = sourceObject;
            association.targetObject = targetObject;
            // The slot is created only when the name or the value is non-empty; otherwise Slot
            // stays null.
            association.Slot = slotName.Length > 0 || slotValue.Length > 0 ? new LanroBex.DMP.DocumentRepository.SlotType1[] { createRepoSlot(slotName, slotValue) } : null;
            return association;
        }
        #endregion

        #region "Registry"
        /// <summary>
        /// Registry-side localized string with fixed lang "FR" and charset "UTF8".
        /// </summary>
        public static LanroBex.DMP.DocumentRegistry.LocalizedStringType createRegLocalizedStringType(string value) {
            LanroBex.DMP.DocumentRegistry.LocalizedStringType ls = new LanroBex.DMP.DocumentRegistry.LocalizedStringType();
            ls.charset = "UTF8";
            ls.lang = "FR";
            ls.value = value;
            return ls;

        }
        /// <summary>
        /// Wraps one value into a one-element array for the multi-value overload.
        /// </summary>
        public static LanroBex.DMP.DocumentRegistry.SlotType1 createRegSlot(string name, string value) {
            return createRegSlot(name, new string[] { value });
        }
        /// <summary>
        /// Unlike the repository version, the name is assigned even when null.
        /// </summary>
        public static LanroBex.DMP.DocumentRegistry.SlotType1 createRegSlot(string name, string[] values) {
            LanroBex.DMP.DocumentRegistry.SlotType1 s = new LanroBex.DMP.DocumentRegistry.SlotType1();
            s.name = name;
            s.ValueList = new LanroBex.DMP.DocumentRegistry.ValueListType();
            s.ValueList.Value = values;
            return s;
        }
        /// <summary>
        /// Argument order here is scheme, classifiedObject, then id. The CodeListItem overload
        /// below uses scheme, id, then classifiedObject.
        /// </summary>
        public static LanroBex.DMP.DocumentRegistry.ClassificationType createRegClassification(string classificationScheme, string classifiedObject, string id, string nodeRepresentation, LanroBex.DMP.DocumentRegistry.SlotType1[] Slots, string name = null) {
            LanroBex.DMP.DocumentRegistry.ClassificationType cs = new LanroBex.DMP.DocumentRegistry.ClassificationType();
            cs.classificationScheme = classificationScheme;
            cs.classifiedObject = classifiedObject;
            cs.id = id;
            cs.Slot = Slots;
            if (nodeRepresentation != null) {
                cs.nodeRepresentation = nodeRepresentation;
            }
            if (name != null) {
                cs.Name = createRegInternationalStringType(name);
            }
            return cs;
        }
        public static LanroBex.DMP.DocumentRegistry.InternationalStringType createRegInternationalStringType(string value, string lang = "FR", string charset = "UTF8") {
            LanroBex.DMP.DocumentRegistry.InternationalStringType c = new LanroBex.DMP.DocumentRegistry.InternationalStringType();
            c.LocalizedString = new LanroBex.DMP.DocumentRegistry.LocalizedStringType[] { new LanroBex.DMP.DocumentRegistry.LocalizedStringType() { charset = charset, lang = lang, value = value } };
            return c;

        }
        /// <summary>
        /// Maps a code-list item onto a classification: code becomes nodeRepresentation,
        /// displayName becomes the Name, and oid is stored in a "codingScheme" slot.
        /// </summary>
        public static LanroBex.DMP.DocumentRegistry.ClassificationType createRegClassification(string classificationScheme, string id, string classifiedObject, CodeListItem item) {
            LanroBex.DMP.DocumentRegistry.ClassificationType code = new LanroBex.DMP.DocumentRegistry.ClassificationType() {
                classificationScheme = classificationScheme,
                id = id,
                classifiedObject = classifiedObject,
                nodeRepresentation = item.code,
                Name = new LanroBex.DMP.DocumentRegistry.InternationalStringType() { LocalizedString = new LanroBex.DMP.DocumentRegistry.LocalizedStringType[] { createRegLocalizedStringType(item.displayName) } },
                Slot = new LanroBex.DMP.DocumentRegistry.SlotType1[] { createRegSlot("codingScheme", item.oid) }
            };
            return code;
        }
        /// <summary>
        /// No classifiedObject is set, and nodeRepresentation is set to an empty string rather than
        /// left unset.
        /// </summary>
        public static LanroBex.DMP.DocumentRegistry.ClassificationType createRegClassification(string classificationScheme, string id, string name, LanroBex.DMP.DocumentRegistry.SlotType1[] slots) {
            LanroBex.DMP.DocumentRegistry.ClassificationType cs = new LanroBex.DMP.DocumentRegistry.ClassificationType();
            cs.classificationScheme = classificationScheme;
            cs.id = id;
            cs.nodeRepresentation = string.Empty;
            cs.Name = createRegInternationalStringType(name);
            cs.Slot = slots;
            return cs;
        }
        /// <summary>
        /// Registry association with caller-supplied slots, which may be null.
        /// </summary>
        public static LanroBex.DMP.DocumentRegistry.AssociationType1 createRegAssociation(string associationType, string id, string objectType, string sourceObject, string targetObject, LanroBex.DMP.DocumentRegistry.SlotType1[] slots) {
            LanroBex.DMP.DocumentRegistry.AssociationType1 association = new LanroBex.DMP.DocumentRegistry.AssociationType1();
            association.associationType = associationType;
            association.id = id;
            association.objectType = objectType;
            association.sourceObject = sourceObject;
            association.targetObject = targetObject;
            association.Slot = slots;
            return association;
        }
        /// <summary>
        /// Argument order is identificationScheme then id, the reverse of
        /// createRepoExternalIdentifier.
        /// </summary>
        public static LanroBex.DMP.DocumentRegistry.ExternalIdentifierType createRegExternalIdentifier(string identificationScheme, string id, string registryObject, string value, string name) {
            LanroBex.DMP.DocumentRegistry.ExternalIdentifierType a = new LanroBex.DMP.DocumentRegistry.ExternalIdentifierType();
            a.id = id;
            a.identificationScheme = identificationScheme;
            a.value = value;
            a.registryObject = registryObject;
            a.Name = new LanroBex.DMP.DocumentRegistry.InternationalStringType();
            a.Name.LocalizedString = new LanroBex.DMP.DocumentRegistry.LocalizedStringType[] { createRegLocalizedStringType(name) };
            return a;
        }
        #endregion
    }

    /// <summary>
    /// A pair of codes produced by the two MappedConcept readers.
    /// </summary>
    public class X16CodeListItem {
        public CodeListItem codeLigne1 { get; set; }
        public CodeListItem codeLigne2 { get; set; }
    }

    /// <summary>
    /// One code-list entry. Filled either through its properties or through the three-argument
    /// constructor.
    /// </summary>
    public class CodeListItem {
        public CodeListItem() {

        }
        /// <summary>
        /// Argument order is oid, code, label.
        /// </summary>
        public CodeListItem(string pOID, string pCode, string pLibelle) {
            code = pCode;
            oid = pOID;
            displayName = pLibelle;
        }

        /// <summary>
        /// oid du code
        /// </summary>
        public string oid { get; set; }
        /// <summary>
        /// code
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// libellé du code
        /// </summary>
        public string displayName { get; set; }

        /// <summary>
        /// Returns the label, so anything that shows the item through ToString displays its
        /// displayName.
        /// </summary>
        public override string ToString() {
            return displayName;
        }
    }

    /// <summary>
    /// Holder that the endpoint behavior passes on to its message inspector. Callers keep a
    /// reference to it to read the request and response.
    /// </summary>
    public class InspectedSOAPMessages {
        /// <summary>
        /// Requete
        /// </summary>
        public string Request { get; set; }
        /// <summary>
        /// Réponse
        /// </summary>
        public string Response { get; set; }
    }

    /// <summary>
    /// Classe permettant de capturer les messages SOAP
    /// Necessite pour le DMP : seules les liaisons sécurisées sont acceptées
    /// </summary>
    public class CapturingEndpointBehavior : IEndpointBehavior {
        /// <summary>
        /// Récupère les messages SOAP
        /// </summary>
        public InspectedSOAPMessages SoapMessages { get; set; }
        /// <summary>
        /// The same InspectedSOAPMessages instance given here is handed to every inspector this
        /// behavior creates.
        /// </summary>
        public CapturingEndpointBehavior(InspectedSOAPMessages soapMessages) {
            SoapMessages = soapMessages;
        }
        /// <summary>
        /// Implementation
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="bindingParameters"></param>
        public void AddBindingParameters(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters) { }
        /// <summary>
        /// Implementation
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="clientRuntime"></param>
        public void ApplyClientBehavior(ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.ClientRuntime clientRuntime) {
            // Only client runtimes get an inspector. The binding, dispatch and validation hooks
            // are empty, so this behavior has no effect on the service side.
            clientRuntime.MessageInspectors.Add(new CapturingMessageInspector(SoapMessages));
        }
        /// <summary>
        /// Implementation
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="endpointDispatcher"></param>
        public void ApplyDispatchBehavior(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.EndpointDispatcher endpointDispatcher) { }
        /// <summary>
        /// Implementation
        /// </summary>
        /// <param name="endpoint"></param>
        public void Validate(System.ServiceModel.Description.ServiceEndpoint endpoint) { }
    }

}
