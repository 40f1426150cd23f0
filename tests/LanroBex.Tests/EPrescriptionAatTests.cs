/*
 * Exercises the e-prescription and AAT services through generated WCF clients. Both share a SOAP
 * 1.2 HTTPS binding, which the DMP tests also use, and an inspector that puts the professional's
 * assertion in each request. AddAssertions logs the card in first, because the assertion factory
 * and the Lps and AatLps contexts read Context.CarteCPS and Context.SessionCPS. The tests create a
 * prescription, find it, consult it and record an execution on it. They also read sick-leave
 * motifs and their indicative durations, then submit a sick-leave notice and an overlapping one.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using LanroBex.AATi;
using LanroBex.ePresc;
using LanroBex.ePrescription;
using Xunit;

namespace LanroBex.Tests
{
    public class EPrescriptionAatTests
    {
        /// <summary>SOAP 1.2 over HTTPS, as the services' generated bindings.</summary>
        internal static Binding Soap12Https()
        {
            CustomBinding binding = new CustomBinding();
            // With AddressingVersion.None WCF adds no addressing headers of its own. Any headers
            // present come from the client code, which is what lets the DMP test assert an exact
            // header list.
            binding.Elements.Add(new TextMessageEncodingBindingElement { MessageVersion = MessageVersion.CreateVersion(EnvelopeVersion.Soap12, AddressingVersion.None) });
            binding.Elements.Add(new HttpsTransportBindingElement());
            return binding;
        }

        /// <summary>The professional's assertion goes in the Security header of every request.</summary>
        internal static void AddAssertions<T>(ClientBase<T> client) where T : class
        {
            // The login has to happen before InitFactory, which takes the card and the session it
            // opens.
            ApCVTests.LoginCps();
            Context.AssertionFactory.InitFactory(Context.CarteCPS, null, Context.SessionCPS);
            client.Endpoint.Behaviors.Add(new AssertionMessageInspector { Factory = Context.AssertionFactory });
        }

        private static ServiceAccueilEPrescriptionPortTypeClient EPrescriptionClient()
        {
            TestEnv.Init();
            ServiceAccueilEPrescriptionPortTypeClient client = new ServiceAccueilEPrescriptionPortTypeClient(Soap12Https(), new EndpointAddress(TestEnv.Sante.Url("/eprescription")));
            AddAssertions(client);
            return client;
        }

        /// <summary>
        /// Each read builds a new context with a fresh Id and the current UTC time. Emetteur needs
        /// an open CPS session, so this must not be read before AddAssertions has run.
        /// </summary>
        private static ePrescription.ContexteLPS Lps => new ePrescription.ContexteLPS
        {
            Id = Guid.NewGuid().ToString(), Temps = DateTime.UtcNow, Emetteur = Context.SessionCPS.InfosPS.IdNatPS, Nature = "CTXLPS", Version = "1.0",
            LPS = new ePrescription.LOGICIEL { Nom = "LanroBex", Version = "1.0", IDAM = new ePrescription.IdentiteStringRef { R = "4", Value = "LBX01" } }
        };

        /// <summary>
        /// A new urn:uuid message id on each read.
        /// </summary>
        private static ePrescription.AttributedURIType MessageId => new ePrescription.AttributedURIType { Value = "urn:uuid:" + Guid.NewGuid() };

        private static string CreatePrescription(ServiceAccueilEPrescriptionPortTypeClient client, string prenom)
        {
            // A fresh number on each call; the acknowledgement has to echo it back.
            string numero = ePrescUtils.GenerateID();
            ARCREEREPRESCR_SE_ARCREEREPRESCR ar = client.creerEPrescription(new ePrescription.SecurityHeaderType(), Lps, MessageId, new SE_CREEREPRESCR_SE_CREEREPRESCR
            {
                VersionNorme = "1.0",
                PATIENT = new PATIENT_SE_CREEREPRESCR { Prenom = prenom, DateNai = "19850312" },
                PRESCRIPTEUR = new PRESCRIPTEUR_SE_CREEREPRESCR { Specialite = "01" },
                PRESCRIPTION = new[]
                {
                    new PRESCRIPTION_SE_CREEREPRESCR
                    {
                        // NbLignes 2 matches the two lines below, numbered 1 and 2: one medicine
                        // line and one physiotherapy line.
                        Numero = numero, Date = DateTime.Today, DateSpecified = true, Type = "PM", NbLignes = "2",
                        CONTENUPRESCRIPTION = new CONTENUEPRESCRIPTION
                        {
                            LIGMEDICAMENTEUX = new[] { new LIGMEDICAMENTEUX_SE_CREEREPRESCR { NumLigne = "1", Specialite = "PARACETAMOL 1 g", IdMVN = "MV001", Posologie = "1 comprimé 3 fois par jour", Duree = "5 jours", DCM = "x" } },
                            LIGKINE = new[] { new LIGKINE_SE_CREEREPRESCR { NumLigne = "2", Detail = "10 séances de rééducation" } }
                        }
                    }
                }
            }).Single();
            // A successful acknowledgement has no ERREUR, echoes the number and carries a
            // non-empty EmpreinteAR.
            Assert.Null(ar.ERREUR);
            Assert.Equal(numero, ar.PRESCRIPTION.Numero);
            Assert.False(string.IsNullOrEmpty(ar.EmpreinteAR));
            return numero;
        }

        /// <summary>
        /// A prescription created by the prescriber is found again by its patient, then consulted
        /// by its number with its lines and its prescriber.
        /// </summary>
        [Fact]
        public void EPrescription_Create_ThenSearch_ThenConsult()
        {
            ServiceAccueilEPrescriptionPortTypeClient client = EPrescriptionClient();
            string numero = CreatePrescription(client, "ELISE");

            // The search uses Elise while the prescription was created for ELISE, so it only
            // passes if the first-name match ignores case.
            client.rechercherEPrescription(new ePrescription.SecurityHeaderType(), Lps, MessageId,
                new SE_RECHEPRESCR_SE_RECHEPRESCR { VersionNorme = "1.0", PATIENT = new PATIENT_SE_RECHEPRESCR { Prenom = "Elise", DateNai = "19850312" } },
                out ERREUR_SE_ARRECHEPRESCR[] erreurs, out ARRECHEPRESCR[] trouvees);
            Assert.Null(erreurs);
            // Other prescriptions for the same patient may also come back, so the result is picked
            // by number.
            ARRECHEPRESCR trouvee = trouvees.Single(p => p.Numero == numero);
            // Only the day of the returned date is compared.
            Assert.Equal(("PM", "2", DateTime.Today), (trouvee.Type, trouvee.NbLignes, trouvee.Date.Date));

            client.consulterEPrescription(new ePrescription.SecurityHeaderType(), Lps, MessageId,
                new SE_CONSEPRESCR_SE_CONSEPRESCR { VersionNorme = "1.0", PRESCRIPTION = new PRESCRIPTION_SE_CONSEPRESCR { Numero = numero } },
                out INFOPRESCRIPTION_SE_ARCONSEPRESCR info, out INFOMODIFICATION_SE_ARCONSEPRESCR_INF_MODIF[] modifications,
                out INFOEXECUTION_SE_ARCONSEPRESCR_INF_EXEC[] executions, out ERREUR_SE_ARCONSEPRESCR[] erreursConsultation);
            Assert.Null(erreursConsultation);
            // Nothing has been executed yet, so executions is expected to be null.
            Assert.Null(executions);
            LIGMEDICAMENTEUX_SE_ARCONSEPRESCR_INF_PRESCR ligne = info.PRESCRIPTION.CONTENUPRESCRIPTION.LIGMEDICAMENTEUX.Single();
            Assert.Equal(("PARACETAMOL 1 g", "MV001", "5 jours"), (ligne.Specialite, ligne.IDMVN, ligne.Duree));
            Assert.Equal("10 séances de rééducation", info.PRESCRIPTION.CONTENUPRESCRIPTION.LIGKINE.Single().Detail);
            // The prescriber is identified by the RPPS of the session that created the
            // prescription.
            Assert.Equal(Context.SessionCPS.InfosPS.IdNatPS, info.PRESCRIPTEUR.IdentifiantRPPS);
            Assert.Equal("ELISE", info.PATIENT.Prenom);
        }

        /// <summary>An execution sent for a prescription is acknowledged and shown on consultation; one for an unknown number is refused.</summary>
        [Fact]
        public void EPrescription_Execute_ShownOnConsultation()
        {
            ServiceAccueilEPrescriptionPortTypeClient client = EPrescriptionClient();
            string numero = CreatePrescription(client, "PAUL");
            Func<string, ENVOI_SE_EXECEPRESCR> envoi = n => new ENVOI_SE_EXECEPRESCR
            {
                PRESCRIPTION = new PRESCRIPTION_SE_EXECEPRESCR { Numero = n, Type = "PM" },
                EXECUTION = new EXECUTION_EXECEPRESCR { Date = DateTime.Today, DateSpecified = true, LIGEXECUTION = new[] { new LIGEXECUTION_EXECEPRESCR { NbEltExec = "1", LIGMEDICAMENTEUX = new LIGMEDICAMENTEUX_EXECEPRESCR_EXEC { Id = "1", NbreCond = "1" } } } }
            };

            AREXECEPRESCR[] ar = client.executerEPrescription(new ePrescription.SecurityHeaderType(), Lps, MessageId, new SE_EXECEPRESCR_SE_EXECEPRESCR
            {
                Horodatage = DateTime.UtcNow, HorodatageSpecified = true, VersionNorme = "1.0", EXECUTANT = new EXECUTANT_SE_EXECEPRESCR { Nom = "PHARMACIE DU PORT" },
                ENVOI = new[] { envoi(numero), envoi("INCONNU") }
            });

            Assert.Equal(new[] { "OK", "KO" }, ar.Select(a => a.Statut));
            // Unlike the first consultation, this one sends no VersionNorme.
            client.consulterEPrescription(new ePrescription.SecurityHeaderType(), Lps, MessageId,
                new SE_CONSEPRESCR_SE_CONSEPRESCR { PRESCRIPTION = new PRESCRIPTION_SE_CONSEPRESCR { Numero = numero } },
                out INFOPRESCRIPTION_SE_ARCONSEPRESCR info, out INFOMODIFICATION_SE_ARCONSEPRESCR_INF_MODIF[] modifications,
                out INFOEXECUTION_SE_ARCONSEPRESCR_INF_EXEC[] executions, out ERREUR_SE_ARCONSEPRESCR[] erreurs);
            // Exactly one execution is recorded, and it carries the executant's name sent above.
            INFOEXECUTION_SE_ARCONSEPRESCR_INF_EXEC execution = executions.Single();
            Assert.Equal(("PHARMACIE DU PORT", "1", DateTime.Today), (execution.Executant, execution.NbLignesExecutees, execution.Date.Date));
        }

        private static AATv3ServiceClient AatClient()
        {
            TestEnv.Init();
            AATv3ServiceClient client = new AATv3ServiceClient(Soap12Https(), new EndpointAddress(TestEnv.Sante.Url("/aat")));
            AddAssertions(client);
            return client;
        }

        private static AATi.ContexteLPS AatLps => new AATi.ContexteLPS
        {
            Id = Guid.NewGuid().ToString(), Temps = DateTime.UtcNow, Emetteur = Context.SessionCPS.InfosPS.IdNatPS, Nature = "CTXLPS", Version = "1.0",
            LPS = new AATi.LOGICIEL { Nom = "LanroBex", Version = "1.0" }
        };

        /// <summary>The motifs matching a label, then their indicative durations per work situation.</summary>
        [Fact]
        public void Aat_GetListeMotifs_ThenDureesIndicatives()
        {
            AATv3ServiceClient client = AatClient();

            // The security header argument is null here; the assertion is added by the inspector.
            GetListeMotifsResponse motifs = client.GetListeMotifs(null, AatLps, new AATi.AttributedURIType { Value = "urn:uuid:" + Guid.NewGuid() },
                new GetListeMotifsRequest { Libelle = "entorse" });
            MotifAATType motif = motifs.Motif.Single();
            Assert.Equal("Entorse de la cheville", motif.Libelle);

            GetDureesIndicativesResponse durees = client.GetDureesIndicatives(null, AatLps, new AATi.AttributedURIType { Value = "urn:uuid:" + Guid.NewGuid() },
                new GetDureesIndicativesRequest { CodeMotif = motif.Code });
            // Three durations, in ascending order of days.
            Assert.Equal(new[] { 7, 15, 30 }, durees.DureeIndicative.Select(d => d.NbJours));
            // A null message id is accepted, and the upper-case label matches two motifs.
            Assert.Equal(2, client.GetListeMotifs(null, AatLps, null, new GetListeMotifsRequest { Libelle = "SYNDROME" }).Motif.Length);
        }

        /// <summary>
        /// A sick-leave notice is acknowledged with its length and compared with the indicative
        /// duration; a second notice over the same days for the same insured is refused.
        /// </summary>
        [Fact]
        public void Aat_CreerFluxAAT_ThenOverlapRefused()
        {
            AATv3ServiceClient client = AatClient();
            // DateFin is four days after DateDebut, which counts as five days: the
            // acknowledgement's NbJours is 5.
            Func<DateTime, CreerFluxAATv3Request> avis = debut => new CreerFluxAATv3Request
            {
                Assure = new AssureAATType { NIR = "1850375056123", Nom = "DURAND", Prenom = "PAUL", DateNaissance = new DateTime(1985, 3, 12) },
                CodeMotif = "LOMB", CodeSituation = "S1", DateDebut = debut, DateFin = debut.AddDays(4)
            };
            ContexteBAM bam = new ContexteBAM { Id = Guid.NewGuid().ToString(), Temps = DateTime.UtcNow, DateRef = DateTime.Today, Nature = "CTXBAM", Version = "1.0" };

            CreerFluxAATv3Response ar = client.CreerFluxAAT(null, AatLps, null, bam, avis(DateTime.Today));

            Assert.StartsWith("AAT", ar.IdentifiantFlux);
            Assert.Equal(5, ar.NbJours);
            // The five days requested exceed the indicative duration for this motif and situation.
            Assert.True(ar.DepassementDureeIndicative);
            // Starting two days later, the second notice covers today+2 to today+6 and overlaps
            // today+2 to today+4 of the first, so the service answers with a fault.
            FaultException refus = Assert.Throws<FaultException>(() => client.CreerFluxAAT(null, AatLps, null, bam, avis(DateTime.Today.AddDays(2))));
            Assert.Contains("couvre déjà cette période", refus.Message);
        }
    }
}
