// Part of the stand-in for the national health web services: the ePrescription service. Prescriptions
// created by a prescriber are kept with their patient (first name and birth date), found again by
// that patient, consulted by number and executed (an execution is recorded and shown on consultation).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace SanteServicesStandIn
{
    /// <summary>
    /// Holds prescriptions in memory by number, each with the patient, prescriber and executant
    /// blocks of the request that created it and the assertion's subject. Creation handles each
    /// PRESCRIPTION separately: an empty or reused number, or a NbLignes not equal to the non-zero
    /// count of content children, adds errors and skips storing. Every acknowledgement carries a
    /// Base64 SHA-256 of the unformatted prescription XML. Search matches stored patients by first
    /// name ignoring case and by exact birth date. Consultation copies the stored content into the
    /// consultation namespace, dropping DCM elements and renaming leaf IdMVN to IDMVN. It then
    /// reorders medical device lines by OrdreDispositif, where unlisted names sort first because
    /// IndexOf gives -1, and appends the recorded executions. Execution records an envoi only when
    /// its number is known and its execution has a date.
    /// </summary>
    public class EPrescriptionService
    {
        private static readonly XNamespace Creer = "urn:ir:creerepresc", Ligne = "urn:ir:e_prescr", ArCreer = "urn:ir:ar_creereprescr";
        private static readonly XNamespace Rech = "urn:ir:recheprescr", ArRech = "urn:ir:ar_recheprescr", ErrRech = "urn:ir:se_ar_recheprescr";
        private static readonly XNamespace Cons = "urn:ir:conseprescr", ArCons = "urn:ir:ar_conseprescr", Inf = "urn:ir:e_prescr_inf", InfExec = "urn:ir:e_prescr_inf_exec";
        private static readonly XNamespace Exec = "urn:ir:execeprescr", LigneExec = "urn:ir:e_prescr_exec", ArExec = "urn:ir:ar_execeprescr";
        /// <summary>Ordre des éléments d'une ligne de dispositif médical consultée.</summary>
        private static readonly string[] OrdreDispositif = { "NumLigne", "NbConditionnement", "DureeLocationLPP", "NbRenouv", "EstEnRapportALD", "EstEnRapportAccident",
            "EstEnRapportPrev", "EstNonRemb", "CodeLPP", "CodeACL", "CodeREF13", "CodeUDI", "LibelleLPPLibre", "LibelleMarque" };

        private class Prescription
        {
            public XElement Contenu, Patient, Prescripteur, Executant;
            public string Professionnel, VersionNorme;
            public List<XElement> Executions = new List<XElement>();
        }

        private readonly Dictionary<string, Prescription> prescriptions = new Dictionary<string, Prescription>();

        public EPrescriptionService(SanteServer server)
        {
            server.Register(XName.Get("SE_CREEREPRESCR", "urn:ir:se_creerepresc"), Creation);
            server.Register(XName.Get("SE_RECHEPRESCR", "urn:ir:se_recheprescr"), Recherche);
            server.Register(XName.Get("SE_CONSEPRESCR", "urn:ir:se_conseprescr"), Consultation);
            server.Register(XName.Get("SE_EXECEPRESCR", "urn:ir:se_execeprescr"), Execution);
        }

        private static string Horodatage() => DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");

        private static XElement Erreur(XNamespace element, XNamespace content, string code, string libelle)
        {
            return new XElement(element + "ERREUR", new XElement(content + "Code", code), new XElement(content + "Severite", "E"), new XElement(content + "Libelle", libelle));
        }

        /// <summary>Chaque prescription de la requête est enregistrée ou refusée avec ses erreurs.</summary>
        private SoapResponse Creation(SoapRequest request)
        {
            string ps = request.AssertionSubject();
            List<XElement> accuses = new List<XElement>();
            foreach (XElement p in request.Body.Elements(Creer + "PRESCRIPTION"))
            {
                string numero = (string)p.Element(Creer + "Numero") ?? string.Empty;
                int lignes = p.Element(Creer + "CONTENUPRESCRIPTION")?.Elements().Count() ?? 0;
                List<XElement> erreurs = new List<XElement>();
                if (numero.Length == 0 || prescriptions.ContainsKey(numero))
                    erreurs.Add(Erreur(ArCreer, ArCreer, "CREA_01", numero.Length == 0 ? "Numéro de prescription absent" : "Numéro de prescription déjà utilisé"));
                if (lignes == 0 || (string)p.Element(Creer + "NbLignes") != lignes.ToString())
                    erreurs.Add(Erreur(ArCreer, ArCreer, "CREA_02", "Nombre de lignes incohérent"));
                if (erreurs.Count == 0)
                {
                    prescriptions[numero] = new Prescription
                    {
                        Contenu = p,
                        Patient = request.Body.Element(Creer + "PATIENT"),
                        Prescripteur = request.Body.Element(Creer + "PRESCRIPTEUR"),
                        Executant = request.Body.Element(Creer + "EXECUTANT"),
                        Professionnel = ps,
                        VersionNorme = (string)request.Body.Element(Creer + "VersionNorme")
                    };
                }
                string empreinte = Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(p.ToString(SaveOptions.DisableFormatting))));
                accuses.Add(new XElement(ArCreer + "ARCREEREPRESCR",
                    new XElement(ArCreer + "Horodatage", Horodatage()),
                    new XElement(ArCreer + "EmpreinteAR", empreinte),
                    new XElement(ArCreer + "PRESCRIPTION", new XElement(ArCreer + "Numero", numero), new XElement(ArCreer + "Type", (string)p.Element(Creer + "Type"))),
                    erreurs));
            }
            return new SoapResponse(new XElement(XName.Get("SE_ARCREEREPRESCR", "urn:ir:se_ar_creereprescr"), accuses));
        }

        private static bool MemePatient(XElement patient, string prenom, string dateNai)
        {
            return patient != null && string.Equals((string)patient.Element(Creer + "Prenom"), prenom, StringComparison.OrdinalIgnoreCase)
                && (string)patient.Element(Creer + "DateNai") == dateNai;
        }

        private SoapResponse Recherche(SoapRequest request)
        {
            request.AssertionSubject();
            XElement patient = request.Body.Element(Rech + "PATIENT");
            string prenom = (string)patient?.Element(Rech + "Prenom"), dateNai = (string)patient?.Element(Rech + "DateNai");
            XName wrapper = XName.Get("SE_ARRECHEPRESCR", "urn:ir:se_ar_recheprescr");
            if (string.IsNullOrEmpty(prenom) || string.IsNullOrEmpty(dateNai))
                return new SoapResponse(new XElement(wrapper, new XElement(ArRech + "Horodatage", Horodatage()), Erreur(ArRech, ErrRech, "RECH_01", "Patient non précisé")));
            return new SoapResponse(new XElement(wrapper, new XElement(ArRech + "Horodatage", Horodatage()),
                prescriptions.Values.Where(p => MemePatient(p.Patient, prenom, dateNai)).Select(p => new XElement(ArRech + "ARRECHEPRESCR",
                    new[] { "Numero", "Date", "Type", "NbLignes" }.Select(n => p.Contenu.Element(Creer + n)).Where(e => e != null).Select(e => new XElement(ArRech + e.Name.LocalName, e.Value))))));
        }

        /// <summary>Élément de la création rendu dans l'espace de noms de la consultation.</summary>
        private static XElement Renomme(XElement e, XNamespace ns)
        {
            return new XElement(ns + e.Name.LocalName, e.Attributes().Where(a => !a.IsNamespaceDeclaration), e.HasElements ? null : e.Value,
                e.Elements().Where(c => c.Name.LocalName != "DCM").Select(c => c.HasElements ? Renomme(c, ns) : new XElement(ns + (c.Name.LocalName == "IdMVN" ? "IDMVN" : c.Name.LocalName), c.Value)));
        }

        private SoapResponse Consultation(SoapRequest request)
        {
            request.AssertionSubject();
            string numero = (string)request.Body.Element(Cons + "PRESCRIPTION")?.Element(Cons + "Numero");
            XElement reponse = new XElement(XName.Get("SE_ARCONSEPRESCR", "urn:ir:se_ar_conseprescr"), new XElement(ArCons + "Horodatage", Horodatage()));
            if (numero == null || !prescriptions.TryGetValue(numero, out Prescription p))
            {
                reponse.Add(Erreur(ArCons, ArCons, "CONS_01", "Prescription inconnue"));
                return new SoapResponse(reponse);
            }
            XElement prescription = Renomme(p.Contenu, Inf);
            foreach (XElement dm in prescription.Descendants(Inf + "LIGDISPOSITIFMEDICAL").ToList())
                dm.ReplaceNodes(dm.Elements().OrderBy(e => Array.IndexOf(OrdreDispositif, e.Name.LocalName)).ToList());
            reponse.Add(new XElement(ArCons + "INFOPRESCRIPTION",
                new XElement(Inf + "VersionNorme", p.VersionNorme),
                prescription,
                new XElement(Inf + "PRESCRIPTEUR", new XElement(Inf + "IdentifiantRPPS", p.Professionnel),
                    new XElement(Inf + "Specialite", (string)p.Prescripteur?.Element(Creer + "Specialite"))),
                p.Patient == null ? null : Renomme(p.Patient, Inf),
                p.Executant == null ? null : Renomme(p.Executant, Inf)));
            reponse.Add(p.Executions.Select(e => new XElement(ArCons + "INFOEXECUTION", e.Elements())));
            return new SoapResponse(reponse);
        }

        /// <summary>Chaque envoi est enregistré sur sa prescription (OK) ou refusé (KO).</summary>
        private SoapResponse Execution(SoapRequest request)
        {
            request.AssertionSubject();
            string executant = (string)request.Body.Element(Exec + "EXECUTANT")?.Element(Exec + "Nom");
            XElement reponse = new XElement(XName.Get("SE_AREXECEPRESCR", "urn:ir:se_ar_execeprescr"));
            foreach (XElement envoi in request.Body.Elements(Exec + "ENVOI"))
            {
                string numero = (string)envoi.Element(Exec + "PRESCRIPTION")?.Element(Exec + "Numero");
                XElement execution = envoi.Element(Exec + "EXECUTION");
                string refus = numero == null || !prescriptions.ContainsKey(numero) ? "Prescription inconnue"
                    : execution?.Element(LigneExec + "Date") == null ? "Exécution ou date d'exécution absente" : null;
                if (refus == null)
                {
                    prescriptions[numero].Executions.Add(new XElement("EXECUTION",
                        new XElement(InfExec + "Date", (string)execution.Element(LigneExec + "Date")),
                        new XElement(InfExec + "Executant", executant),
                        new XElement(InfExec + "NbLignesExecutees", execution.Elements(LigneExec + "LIGEXECUTION").Count())));
                }
                reponse.Add(new XElement(ArExec + "AREXECEPRESCR", new XElement(ArExec + "Numero", numero),
                    new XElement(ArExec + "Statut", refus == null ? "OK" : "KO"), refus == null ? null : new XElement(ArExec + "Libelle", refus)));
            }
            return new SoapResponse(reponse);
        }
    }
}
