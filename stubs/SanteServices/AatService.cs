// Part of the stand-in for the national health web services: the AAT service (avis d'arrêt de
// travail). A small made-up reference (motifs and their indicative durations per work situation)
// answers the reference queries; a created flow is checked against it and kept.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace SanteServicesStandIn
{
    /// <summary>
    /// Registers four handlers at construction and answers them from the in-memory tables: a motif
    /// list filtered by a case- and accent-insensitive substring of the label, the three indicative
    /// durations of one motif, a fixed pair of reference versions, and flow creation. Creation
    /// rejects a missing NIR, an unknown motif or situation, an end before the start, or a range
    /// overlapping a stored flow for the same NIR. It then stores a copy tagged with the
    /// assertion's subject and returns the inclusive day count and whether it exceeds the
    /// situation's duration.
    /// </summary>
    public class AatService
    {
        public static readonly XNamespace Ns = "urn:cnamts:aat:v3";

        private static readonly string[][] Situations = { new[] { "S1", "Travail sédentaire" }, new[] { "S2", "Travail physique modéré" }, new[] { "S3", "Travail physique lourd" } };

        /// <summary>Motifs : code, libellé, durées indicatives (jours) pour S1, S2, S3.</summary>
        private static readonly object[][] Motifs =
        {
            new object[] { "LOMB", "Lombalgie commune", new[] { 3, 14, 35 } },
            new object[] { "ENTO", "Entorse de la cheville", new[] { 7, 15, 30 } },
            new object[] { "GRIP", "Syndrome grippal", new[] { 3, 5, 5 } },
            new object[] { "CANA", "Syndrome du canal carpien opéré", new[] { 14, 28, 56 } },
            new object[] { "DEPR", "Épisode dépressif", new[] { 14, 14, 14 } },
        };

        private readonly Dictionary<string, XElement> flux = new Dictionary<string, XElement>();

        public AatService(SanteServer server)
        {
            server.Register(Ns + "GetListeMotifsRequest", ListeMotifs);
            server.Register(Ns + "GetDureesIndicativesRequest", DureesIndicatives);
            server.Register(Ns + "GetVersionsReferentielRequest", r => new SoapResponse(new XElement(Ns + "GetVersionsReferentielResponse",
                new XElement(Ns + "Version", new XElement(Ns + "Referentiel", "MOTIFS"), new XElement(Ns + "Numero", "3.1"), new XElement(Ns + "DateDebut", "2024-01-01")),
                new XElement(Ns + "Version", new XElement(Ns + "Referentiel", "DUREES"), new XElement(Ns + "Numero", "3.1"), new XElement(Ns + "DateDebut", "2024-01-01")))));
            server.Register(Ns + "CreerFluxAATv3Request", CreerFlux);
        }

        private static object[] Motif(string code)
        {
            return Motifs.FirstOrDefault(m => (string)m[0] == code) ?? throw new SoapFault("Motif inconnu : " + code);
        }

        private SoapResponse ListeMotifs(SoapRequest request)
        {
            string filtre = (string)request.Body.Element(Ns + "Libelle") ?? string.Empty;
            CompareInfo compare = CultureInfo.InvariantCulture.CompareInfo;
            return new SoapResponse(new XElement(Ns + "GetListeMotifsResponse",
                Motifs.Where(m => compare.IndexOf((string)m[1], filtre, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0)
                    .Select(m => new XElement(Ns + "Motif", new XElement(Ns + "Code", m[0]), new XElement(Ns + "Libelle", m[1])))));
        }

        private SoapResponse DureesIndicatives(SoapRequest request)
        {
            int[] durees = (int[])Motif((string)request.Body.Element(Ns + "CodeMotif"))[2];
            return new SoapResponse(new XElement(Ns + "GetDureesIndicativesResponse",
                Situations.Select((s, i) => new XElement(Ns + "DureeIndicative", new XElement(Ns + "CodeSituation", s[0]), new XElement(Ns + "LibelleSituation", s[1]), new XElement(Ns + "NbJours", durees[i])))));
        }

        /// <summary>
        /// L'avis est enregistré pour le professionnel de l'assertion, sauf s'il chevauche un arrêt
        /// déjà reçu pour l'assuré ; sa durée est comparée à la durée indicative du motif pour la
        /// situation donnée.
        /// </summary>
        private SoapResponse CreerFlux(SoapRequest request)
        {
            string ps = request.AssertionSubject();
            XElement avis = request.Body;
            if (string.IsNullOrEmpty((string)avis.Element(Ns + "Assure")?.Element(Ns + "NIR")))
                throw new SoapFault("NIR de l'assuré absent");
            int[] durees = (int[])Motif((string)avis.Element(Ns + "CodeMotif"))[2];
            int situation = Array.FindIndex(Situations, s => s[0] == (string)avis.Element(Ns + "CodeSituation"));
            if (situation < 0)
                throw new SoapFault("Situation professionnelle inconnue");
            DateTime debut = (DateTime)avis.Element(Ns + "DateDebut"), fin = (DateTime)avis.Element(Ns + "DateFin");
            if (fin < debut)
                throw new SoapFault("La fin de l'arrêt précède son début");
            string nir = (string)avis.Element(Ns + "Assure").Element(Ns + "NIR");
            if (flux.Values.Any(f => (string)f.Element(Ns + "Assure").Element(Ns + "NIR") == nir && (DateTime)f.Element(Ns + "DateDebut") <= fin && (DateTime)f.Element(Ns + "DateFin") >= debut))
                throw new SoapFault("Un arrêt de travail couvre déjà cette période pour cet assuré");
            int jours = (int)(fin - debut).TotalDays + 1;
            string id = "AAT" + (flux.Count + 1).ToString("D8");
            flux[id] = new XElement(avis);
            flux[id].SetAttributeValue("professionnel", ps);
            return new SoapResponse(new XElement(Ns + "CreerFluxAATv3Response",
                new XElement(Ns + "IdentifiantFlux", id),
                new XElement(Ns + "DateReception", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ")),
                new XElement(Ns + "NbJours", jours),
                new XElement(Ns + "DepassementDureeIndicative", jours > durees[situation] ? "true" : "false")));
        }
    }
}
