// Part of the stand-in for the national health web services: ApCV authentication (the application
// carte Vitale). One context per professional (the NameID of the request's assertion), built from the
// card data sent in the request.
//
// Card data (Donnees): Base45 text (RFC 9285) of UTF-8 lines "key=value":
//   numSerie=<serial>   type=R|T (real or test card)
//   individu=<NomFamille>|<NomUsage>|<Prenom>|<date AAAA-MM-JJ>|<rang>|<Qualite>|<NIR certifié>|<NIR assuré>|<régime>|<caisse>|<centre>
// The first individu is the card holder, the others are attached to the card. NIRs are 13 digits
// and a 2-digit key.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace SanteServicesStandIn
{
    /// <summary>
    /// Keeps at most one context per professional, keyed by the assertion subject, which every
    /// handler first requires to equal the LPS issuer. Authentication checks the billing
    /// identifier, decodes the card data into a profile and replaces any earlier context with a
    /// fresh random identifier and token valid for Validity. Restitution returns that context until
    /// it expires, and destruction removes it only when the identifier sent matches, answering OK
    /// or KO. Base45Decode reads each group of three characters with the last as most significant,
    /// so two characters give one byte and three give two. It rejects a lone trailing character, a
    /// character outside the alphabet or an overflowing group. An individu needs exactly 11 fields,
    /// and a NIR element is emitted only for a 15-character value, split after 13 characters into
    /// number and key attribute.
    /// </summary>
    public class ApCVService
    {
        public static readonly XNamespace Ns = "http://www.sesam-vitale.fr/apcv/auth/1/0";
        private const string Alphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:";

        private class ContexteApCV
        {
            public string Identifiant, Token;
            public DateTime FinValidite;
            public XElement Profil;
        }

        private readonly Dictionary<string, ContexteApCV> contexts = new Dictionary<string, ContexteApCV>();

        /// <summary>Durée de validité d'un contexte.</summary>
        public TimeSpan Validity { get; set; } = TimeSpan.FromMinutes(30);

        public ApCVService(SanteServer server)
        {
            server.Register(Ns + "AuthentifierUtilisateurProximiteReq", Authentifier);
            server.Register(Ns + "RestituerContexteApCVReq", Restituer);
            server.Register(Ns + "DetruireContexteApCVReq", Detruire);
        }

        /// <summary>Identifiant du contexte ouvert pour ce professionnel, null sans contexte.</summary>
        public string ContextId(string professionnel)
        {
            return contexts.TryGetValue(professionnel, out ContexteApCV c) ? c.Identifiant : null;
        }

        private static SoapFault Erreur(string code, string message)
        {
            return new SoapFault(code + " : " + message);
        }

        private static string Professionnel(SoapRequest request)
        {
            string ps = request.AssertionSubject();
            if (request.LpsEmetteur() != ps)
                throw Erreur("AUTH_02", "L'émetteur du contexte LPS n'est pas le professionnel authentifié");
            return ps;
        }

        private SoapResponse Authentifier(SoapRequest request)
        {
            string ps = Professionnel(request);
            if (string.IsNullOrEmpty(request.Body.Element(Ns + "ProfessionnelSante")?.Element(Ns + "IdentifiantFacturation")?.Value))
                throw Erreur("AUTH_03", "Identifiant de facturation du professionnel absent");
            ContexteApCV context = new ContexteApCV
            {
                Identifiant = Guid.NewGuid().ToString("N"),
                Token = Convert.ToBase64String(Guid.NewGuid().ToByteArray()),
                FinValidite = DateTime.UtcNow + Validity,
                Profil = Profil(request.Body.Element(Ns + "Donnees")?.Value)
            };
            contexts[ps] = context;
            return Reponse("AuthentifierUtilisateurProximiteRep", context);
        }

        private SoapResponse Restituer(SoapRequest request)
        {
            string ps = Professionnel(request);
            if (!contexts.TryGetValue(ps, out ContexteApCV context) || context.FinValidite < DateTime.UtcNow)
                throw Erreur("CTX_01", "Aucun contexte ApCV valide pour ce professionnel");
            return Reponse("RestituerContexteApCVRep", context);
        }

        private SoapResponse Detruire(SoapRequest request)
        {
            string ps = Professionnel(request);
            string id = request.Body.Element(Ns + "ContexteApCV")?.Element(Ns + "Identifiant")?.Value;
            bool found = contexts.TryGetValue(ps, out ContexteApCV context) && context.Identifiant == id;
            if (found)
                contexts.Remove(ps);
            return new SoapResponse(new XElement(Ns + "DetruireContexteApCVRep",
                new XAttribute("version", "1.0"), new XAttribute("horodatage", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)),
                new XAttribute("ID", "_" + Guid.NewGuid().ToString("N")),
                new XElement(Ns + "CodeStatut", found ? "OK" : "KO")));
        }

        private static SoapResponse Reponse(string element, ContexteApCV context)
        {
            SoapResponse response = new SoapResponse(new XElement(Ns + element,
                // Fin de validité en temps universel, sans indicateur de fuseau.
                new XElement(Ns + "ContexteApCV",
                    new XElement(Ns + "DateFinValidite", context.FinValidite.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture)),
                    new XElement(Ns + "Identifiant", context.Identifiant),
                    new XElement(Ns + "TokenApCV", context.Token)),
                new XElement(context.Profil)));
            response.Headers.Add(new XElement(XName.Get("MessageID", "http://www.w3.org/2005/08/addressing"), "urn:uuid:" + Guid.NewGuid()));
            return response;
        }

        /// <summary>Profil de la carte lu dans ses données (voir l'en-tête du fichier).</summary>
        private static XElement Profil(string donnees)
        {
            string[] lines;
            try
            {
                lines = Encoding.UTF8.GetString(Base45Decode(donnees ?? string.Empty)).Split('\n');
            }
            catch (FormatException)
            {
                throw Erreur("APCV_01", "Données ApCV illisibles");
            }
            Func<string, IEnumerable<string>> values = key => lines.Where(l => l.StartsWith(key + "=")).Select(l => l.Substring(key.Length + 1).Trim());
            string serie = values("numSerie").FirstOrDefault();
            List<string[]> individus = values("individu").Select(v => v.Split('|')).ToList();
            if (string.IsNullOrEmpty(serie) || individus.Count == 0 || individus.Any(i => i.Length != 11))
                throw Erreur("APCV_02", "Données ApCV incomplètes");
            return new XElement(Ns + "ProfilApCV",
                new XElement(Ns + "Identification", new XAttribute("numSerie", serie), new XAttribute("type", values("type").FirstOrDefault() == "T" ? "T" : "R")),
                new XElement(Ns + "Utilisateur", Individu(individus[0])),
                individus.Skip(1).Select(i => new XElement(Ns + "Individu", Individu(i))));
        }

        private static XElement Individu(string[] f)
        {
            Func<string, string, XElement> nir = (name, value) => value.Length == 15 ? new XElement(Ns + name, new XAttribute("cle", value.Substring(13)), value.Substring(0, 13)) : null;
            return new XElement(Ns + "CarteVitaleIndividu",
                new XElement(Ns + "IdentiteAMO",
                    new XElement(Ns + "NomFamille", f[0]),
                    f[1].Length == 0 ? null : new XElement(Ns + "NomUsage", f[1]),
                    new XElement(Ns + "Prenom", f[2]),
                    new XElement(Ns + "DateNaissance", new XAttribute("rang", f[4]), f[3]),
                    nir("NIRCertifie", f[6]),
                    new XElement(Ns + "Qualite", f[5]),
                    new XElement(Ns + "ContratAMO", nir("NIRAssure", f[7]),
                        new XElement(Ns + "OrganismeAMO", new XAttribute("codeRegime", f[8]), new XAttribute("codeCaisse", f[9]), new XAttribute("codeCentre", f[10])))));
        }

        private static byte[] Base45Decode(string text)
        {
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < text.Length; i += 3)
            {
                int n = Math.Min(3, text.Length - i), value = 0;
                if (n == 1)
                    throw new FormatException();
                for (int k = n - 1; k >= 0; k--)
                {
                    int digit = Alphabet.IndexOf(text[i + k]);
                    if (digit < 0)
                        throw new FormatException();
                    value = value * 45 + digit;
                }
                if (value > (n == 3 ? 0xFFFF : 0xFF))
                    throw new FormatException();
                if (n == 3)
                    bytes.Add((byte)(value >> 8));
                bytes.Add((byte)(value & 0xFF));
            }
            return bytes.ToArray();
        }
    }
}
