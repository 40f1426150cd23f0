/*
 * Builds small ExportMS files from XML fragments, creates the internal CEngine on them through
 * reflection, and checks what DecoderSource reports and what Exporter writes. Each test gets its
 * own folder under the system temp path, created in the constructor and deleted with its content
 * in Dispose. Question, Modalite and Place produce the fragments that Engine joins under one
 * EXPORT root, and Export always runs DecoderSource before Exporter on the same engine.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Xunit;

namespace DoctorConverter.Tests
{
    // CEngine (interne) pris dans DoctorConverter.exe tel que construit, sans aucun type WPF.
    // Les exports portent des règles seulement pour DecoderSource : sous Mono, Exporter échoue dès
    // la première règle (AnalyserGlossaireAExporter référence System.Windows.MessageBox, absent de Mono).
    public class CEngineTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "doctorconverter-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The type is looked up by its full name in the assembly that also holds CFonctionDesc.
        /// </summary>
        private static readonly Type CEngine = typeof(DoctorConverter.Classes.CFonctionDesc).Assembly.GetType("DoctorConverter.Classes.CEngine");

        public CEngineTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// SecurityElement.Escape turns &amp;, &lt;, &gt;, quotes and apostrophes into XML
        /// entities, so labels containing them still give a well-formed source file.
        /// </summary>
        private static string Esc(string s) { return System.Security.SecurityElement.Escape(s); }

        private static string Question(int code, string libelle, string type, string modalites = "")
        {
            return $"<EXPORT_QUESTION_DETAIL><question><code_question>{code}</code_question><libelle>{Esc(libelle)}</libelle>" +
                   $"<type_question>{type}</type_question><non_reponse>0</non_reponse></question><list_modalites>{modalites}</list_modalites></EXPORT_QUESTION_DETAIL>";
        }

        private static string Modalite(int code, string libelle, int ordre)
        {
            return $"<QUE_MODALITE><code_modalite>{code}</code_modalite><libelle>{Esc(libelle)}</libelle><ordre>{ordre}</ordre><libelle_long></libelle_long></QUE_MODALITE>";
        }

        // Place d'une question dans le questionnaire ; la règle est en base 64 de texte UTF-16 comme dans l'export
        private static string Place(int rang, int code, int ordre, int style, string regle = "")
        {
            // An empty rule leaves incidence_valeur empty.
            string b64 = regle.Length > 0 ? Convert.ToBase64String(Encoding.Unicode.GetBytes(regle)) : "";
            return $"<QUE_TC_QUESTIONNAIRE_QUESTION><code_questionnaire_question>{rang}</code_questionnaire_question><code_question>{code}</code_question>" +
                   $"<ordre>{ordre}</ordre><code_style>{style}</code_style><incidence_valeur>{b64}</incidence_valeur><incidence_active></incidence_active><incidence_sortie></incidence_sortie></QUE_TC_QUESTIONNAIRE_QUESTION>";
        }

        private object Engine(string libelleQre, params string[] parts)
        {
            string src = Path.Combine(dir, "QRE TEST.ExportMS");
            File.WriteAllText(src, "<?xml version=\"1.0\" encoding=\"utf-16\"?><EXPORT><questionnaire><libelle>" + Esc(libelleQre) + "</libelle></questionnaire>" + string.Concat(parts) + "</EXPORT>", Encoding.UTF8);
            // The engine is built through the constructor that takes the source path. Every call
            // rewrites the same file in the test folder.
            return Activator.CreateInstance(CEngine, src);
        }

        private static string Decode(object engine)
        {
            // DecoderSource returns its anomaly text through its single out or ref parameter, and
            // reflection writes that value back into args[0].
            var args = new object[] { null };
            CEngine.GetMethod("DecoderSource").Invoke(engine, args);
            return (string)args[0];
        }

        private XElement Export(object engine)
        {
            Decode(engine);
            string dest = Path.Combine(dir, "QRE TEST.xml");
            // Exporter receives the uid E_TEST, the destination path, an empty dictionary and
            // false. The first test finds the uid again as the root's uid attribute.
            CEngine.GetMethod("Exporter").Invoke(engine, new object[] { "E_TEST", dest, new Dictionary<int, string>(), false });
            return XDocument.Load(dest).Root;
        }

        [Fact]
        public void Exporter_WritesQuestionsInOrderWithSortedModalitiesAndLabelClone()
        {
            var engine = Engine("Détresse",
                Question(1, "Titre", "tq_label"),
                Question(2, "Humeur", "tq_modalite", Modalite(21, "Triste", 2) + Modalite(20, "Gai", 1)),
                Place(1, 2, 2, 0), Place(2, 1, 1, 0), Place(3, 1, 3, 2));

            // Trace: sorted by ordre, the placements give question 1, question 2, then question 1
            // again. The repeated question gets the uid qon1_3, and its style 2 placement comes
            // out as doctor2. The modalities are given as Triste then Gai but come out in ordre
            // order, so Gai (m20) is first.
            var qre = Export(engine);

            Assert.Equal("E_TEST", (string)qre.Attribute("uid"));
            Assert.Equal("Détresse", (string)qre.Attribute("libelle"));
            var questions = qre.Element("section").Elements("question").ToList();
            Assert.Equal(new[] { "qon1", "qon2", "qon1_3" }, questions.Select(q => (string)q.Attribute("uid")));
            Assert.Equal(new[] { "reco1", null, "doctor2" }, questions.Select(q => (string)q.Attribute("style")));
            Assert.Equal("QCM", (string)questions[1].Attribute("type"));
            Assert.Equal("oui", (string)questions[1].Attribute("req"));
            Assert.Equal(new[] { "m20:Gai", "m21:Triste" }, questions[1].Elements("modalite").Select(m => (string)m.Attribute("uid") + ":" + m.Value));
        }

        [Fact]
        public void Exporter_EscapesAmpersandAndQuotesInLabels()
        {
            var engine = Engine("Q & R \"court\"",
                Question(2, "Choix \"1\" & 2", "tq_modalite", Modalite(20, "A & B", 1)),
                Place(1, 2, 1, 0));

            // The labels go in entity-escaped and XLinq gives them back decoded. Equality with the
            // raw strings therefore shows that the exporter escaped & and quotes in its own
            // output.
            var qre = Export(engine);

            Assert.Equal("Q & R \"court\"", (string)qre.Attribute("libelle"));
            var question = qre.Element("section").Element("question");
            Assert.Equal("Choix \"1\" & 2", (string)question.Attribute("libelle"));
            Assert.Equal("A & B", question.Element("modalite").Value);
        }

        [Fact]
        public void DecoderSource_ReportsUnsupportedFunctionsOfDecodedRules()
        {
            var engine = Engine("Règles",
                Question(1, "Score", "tq_numerique"),
                Question(2, "Note", "tq_texte"),
                Place(1, 1, 1, 0, "SI(OU({1}=1; {1}=2); GLOSSAIRE(3); \"\")"),
                Place(2, 2, 2, 0, "SI({2}=\"\"; GLOSSAIRE(4); \"\")"));

            // Only the first rule calls OU. The second rule, built from SI and GLOSSAIRE alone,
            // adds no line. Each anomaly line names the question label and ends in CRLF.
            string anomalies = Decode(engine);

            Assert.Equal("Score valeur : Appelle la fonction OU non supportée.\r\n", anomalies);
        }
    }
}
