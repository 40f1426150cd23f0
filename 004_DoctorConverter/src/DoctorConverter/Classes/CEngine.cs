/*
 * Loads an XML questionnaire export, rebuilds its questions with their modalities and decoded
 * incidence scripts, reports incidence features the target cannot run, and writes a second XML
 * questionnaire format. The constructor parses the file into XSrc. DecoderSource must run next,
 * since it fills Questions from XSrc, decodes the Base64 incidences and sorts by Ordre. Exporter
 * then walks Questions in that order, compacting each incidence with SupprimerRemarques and
 * scanning it with AnalyserGlossaireAExporter to collect the glossaries appended after the
 * section. Failures in each public step are rethrown with a prefix naming the method.
 */
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using System.Xml;
using System.Xml.Linq;
using DoctorConverter.Questionnaire;

namespace DoctorConverter.Classes;

internal class CEngine
{
    #region constructeur / destructeur

    /// <summary>
    /// Reads the whole file and parses it; a missing file or malformed XML surfaces as an exception
    /// whose message starts with "CEngine.CEngine:", with the original kept as inner exception.
    /// </summary>
    public CEngine(string ASrcFileName)
    {
        try
        {
            //si le fichier source n'existe pas on lève une exception
            if (File.Exists(ASrcFileName)==false) throw new Exception("Le fichier source n'existe pas.");

            // on lit le fichier texte indiqué --> c'est une version adhoc du doctor
            var lEncoding = System.Text.Encoding.UTF8;
            // The text is read as UTF-8, and the declared encoding is then rewritten from utf-16
            // to utf-8 to match before LoadXml sees the string.
            var lXml = File.ReadAllText(ASrcFileName, lEncoding);

            //remplace encoding utf-16 par encoding utf-8 pour passer en interne
            lXml = lXml.Replace("encoding=\"utf-16\"", "encoding=\"utf-8\"");

            //on crée un xmldocument en mémoire
            XmlSrc = new XmlDocument();

            //on le charge avec les données du fichier
            XmlSrc.LoadXml(lXml);

            //on crée un XML document
            XSrc = XDocument.Parse(XmlSrc.OuterXml);

            //on prépare la liste des questions
            Questions = new List<CQuestion>();
        }
        catch (Exception e)
        {
            throw new Exception("CEngine.CEngine:" + e.Message, e);
        }
    }

    #endregion
    #region variables locales

    private XmlDocument XmlSrc;
    private XDocument XSrc;
    /// <summary>
    /// Filled only by DecoderSource, which appends without clearing first, and read in order by
    /// Exporter.
    /// </summary>
    private List<CQuestion> Questions;
    /// <summary>
    /// Label of the first questionnaire element, set by DecoderSource and written escaped into both
    /// label attributes of the exported root.
    /// </summary>
    private string LibelleQre = string.Empty;
    /// <summary>
    /// When non-empty, emitted as the style attribute of multiple-choice, numeric and text
    /// questions; labels and dates get their own styles.
    /// </summary>
    public string StyleLabel = string.Empty;

    #endregion
    #region méthodes privées

    /// <summary>
    /// Reinterprets the bytes as UTF-16 code units in the machine's byte order, two bytes per char;
    /// the input must have an even length, since an odd one makes the copy exceed the char array
    /// and BlockCopy throws.
    /// </summary>
    private string BytesToString(byte[] bytes)
    {
        var value = new char[bytes.Length / 2];
        Buffer.BlockCopy(bytes, 0, value, 0, bytes.Length);
        return new string(value);
    }

    private string SupprimerRemarques(string chaine) //supprime les commentaires et les retours chariots et tabs
    {
        try
        {
            string result = chaine;
            int i;

            // After each removal the search restarts from the start of the rebuilt string; an
            // opening marker with no later closing marker stops the loop and is left in place.
            i = result.IndexOf("/*");
            while (i >= 0)
            {
                int j = result.IndexOf("*/", i + 2);
                if (j > 0)
                    result = RallaLin.library.sm.First(result, i) + RallaLin.library.sm.RightAt(result, j + 2);
                else
                    break;
                i = result.IndexOf("/*");
            }

            result = result.Replace("`", "");
            result = result.Replace("\t", ""); //supprime les tabs
            result = result.Replace("\r", "").Replace("\n", ""); //supprime retour chariots
            while (result.IndexOf("  ") >= 0) result = result.Replace("  ", " "); // supprime les doubles espaces

            StringBuilder res = new StringBuilder(1024);
            bool bGuillemets = false;
            bool bApostrophe = false;
            // Each double quote toggles the quoted state, so after an unmatched quote every later
            // space is kept.
            for (int n = 0; n < result.Length; n++)
            {
                switch (result[n])
                {
                    case '"':
                        bGuillemets = !bGuillemets; //inverse
                        res.Append(result[n]); //on ajoute le caractere fautif
                        break;
                    case ' ':
                        if ((bGuillemets | bApostrophe)) //si on est entre guillemets...
                            res.Append(result[n]); //on recopie l'espace
                        break;
                    default:
                        res.Append(result[n]); //on ajoute le caractere valable
                        break;
                }
            }

            result = res.ToString();

            return result;
        }
        catch (Exception e)
        {
            throw new Exception("CEngine.SupprimerRemarque:" + e.Message, e);
        }
    }

    /// <summary>
    /// Lower-cases the script and adds one remark line for each of {q, {p or {t and for each
    /// unsupported catalogue name followed directly by an opening parenthesis. Matching is by
    /// substring, so a short name such as DA is also found at the end of a longer call name.
    /// Returns true when at least one remark was produced; an empty script yields false.
    /// </summary>
    private bool AnalyseIncidence(string incidence, CFonctionDescList fonctions,out string remarques)
    {
        remarques = string.Empty;

        string s = incidence.ToLower();

        if (s.IndexOf("{q") >= 0) remarques += "Possède un code question en Q\r\n";
        if (s.IndexOf("{p") >= 0) remarques += "Possède un code question en P\r\n";
        if (s.IndexOf("{t") >= 0) remarques += "Possède un code question en T\r\n";

        foreach (var unefonction in fonctions.Items)
        {
            if (unefonction.Supported) continue;
            string txt = unefonction.Nom.ToLower() + "(";
            if (s.IndexOf(txt) >= 0) remarques += "Appelle la fonction " + unefonction.Nom + " non supportée.\r\n";
        }

        return remarques.Length > 0;
    }

    #endregion
    #region méthodes publiques

    /// <summary>
    /// Builds Questions in two passes: each EXPORT_QUESTION_DETAIL gives one question with its
    /// modalities sorted by numeric ordre, then each QUE_TC_QUESTIONNAIRE_QUESTION row, taken by
    /// ascending code_questionnaire_question, places a question and attaches its style and decoded
    /// incidences. Returns true when Anomalies holds a remark; a missing element or non-numeric
    /// number throws, wrapped with the method prefix.
    /// </summary>
    public bool DecoderSource(out string Anomalies)
    {
        try
        {
            Anomalies = string.Empty;

            CFonctionDescList fonctions = new CFonctionDescList();

            //on sélectionne le libelle questionnaire
            var queries = from el in XSrc.Descendants("questionnaire") select el;
            // Only the first questionnaire element is read; with none, LibelleQre stays empty.
            foreach (var qre in queries)
            {
                LibelleQre = qre.Element("libelle").Value;
                break;
            }

            //on sélectionne le détail des questions du questionnaire
            var qEXPORT_QUESTION_DETAIL = from el in XSrc.Descendants("EXPORT_QUESTION_DETAIL") select el;
            foreach (var qon_daté in qEXPORT_QUESTION_DETAIL)
            {
                var qquestions = from el in qon_daté.Elements("question") select el;
                // First throws when a detail block has no question element; only the first
                // question of a block is kept.
                var question = CQuestion.CreateFromXElement(qquestions.First());
                Questions.Add(question);
                var qList_modalite = from el in qon_daté.Elements("list_modalites") select el;
                var Modalites = from m in qList_modalite.Elements("QUE_MODALITE") orderby int.Parse(m.Element("ordre").Value) select m;
                foreach (var Modalite in Modalites)
                {
                    var m = CModalite.CreateFromXElement(Modalite);
                    question.Modalites.Add(m);
                }
            }

            //on sélectionne les questions du questionnaire dans l'ordre
            var query = XSrc.Descendants("QUE_TC_QUESTIONNAIRE_QUESTION").OrderBy(el=>int.Parse(el.Element("code_questionnaire_question").Value));
            foreach (var qon in query)
            {
                int codeQon = int.Parse(qon.Element("code_question").Value);
                // Find returns the earliest match, which is the question built in the first pass,
                // since copies are appended after it.
                var question = Questions.Find(q => q.Code_question == codeQon);
                if (question == null) throw new Exception("une question dans QUE_TC_QUESTIONNAIRE_QUESTION n'est pas dans la liste des questions liées");

                //s'il s'agit d'une question label et s'il y a plusieurs occurrences
                if (question.Ordre > 0)
                {
                    // A question already given a positive Ordre by an earlier row is placed again
                    // as a copy with its own Ordre and Quantieme and incidences cleared before
                    // this row's own are decoded. Example: rows with ordre 3 then 7 for code 42
                    // leave the original at 3 and add a copy at 7, exported as qon42_7 if it is a
                    // label.
                    question = question.Clone();
                    question.Ordre = int.Parse(qon.Element("ordre").Value);
                    question.Quantieme = question.Ordre;
                    question.IncidenceActive = string.Empty;
                    question.IncidenceValeur = string.Empty;
                    question.IncidenceSortie = string.Empty;
                    Questions.Add(question);
                }
                else question.Ordre = int.Parse(qon.Element("ordre").Value);

                // A code_style that is not a positive integer leaves the question's CodeStyle
                // unchanged.
                if ((int.TryParse(qon.Element("code_style").Value,out int codeStyle)) && (codeStyle>0))
                    question.CodeStyle = codeStyle;

                //on transforme l'incidence valeur de base 64 vers le texte décodé
                if (qon.Element("incidence_valeur").Value.Length>0)
                {
                    // Each incidence is stored Base64-encoded and decoded through BytesToString,
                    // so its bytes are read as UTF-16.
                    byte[] Bytes = System.Convert.FromBase64String(qon.Element("incidence_valeur").Value);
                    question.IncidenceValeur = BytesToString(Bytes);
                }

                //on transforme l'incidence active de base 64 vers le texte décodé
                if (qon.Element("incidence_active").Value.Length > 0)
                {
                    byte[] Bytes = System.Convert.FromBase64String(qon.Element("incidence_active").Value);
                    question.IncidenceActive = BytesToString(Bytes);
                }

                //on transforme l'incidence sortie de base 64 vers le texte décodé
                if (qon.Element("incidence_sortie").Value.Length > 0)
                {
                    byte[] Bytes = System.Convert.FromBase64String(qon.Element("incidence_sortie").Value);
                    question.IncidenceSortie = BytesToString(Bytes);
                }

                //detection des fonctions non supportées
                if (AnalyseIncidence(question.IncidenceValeur, fonctions, out string txt1))
                {
                    // Each incidence is checked separately, and its remarks are prefixed with the
                    // question label and the incidence they came from.
                    Anomalies += question.Libelle + " valeur : " + txt1;
                }

                if (AnalyseIncidence(question.IncidenceActive, fonctions, out string txt2))
                {
                    Anomalies += question.Libelle + " active : " + txt2;
                }

                if (AnalyseIncidence(question.IncidenceSortie, fonctions, out string txt3))
                {
                    Anomalies += question.Libelle + " sortie : " + txt3;
                }
         
            }

            // on trie par questions dans l'ordre pour fonctionnaliser les questions labels ordonnées
            List<CQuestion>? lq = Questions.OrderBy(q => q.Ordre).ToList();
            // OrderBy is stable, so questions with equal Ordre keep their insertion order;
            // questions matched by no row keep the Ordre the first pass gave them.
            Questions = lq;

            return Anomalies.Length>0;
        }
        catch (Exception e)
        {
            throw new Exception("CEngine.DecoderSource:" + e.Message, e);
        }
    }

    /// <summary>
    /// Returns the smaller of two IndexOf results, treating -1 as not found: (5, -1) gives 5, (8,
    /// 3) gives 3, (-1, -1) gives -1.
    /// </summary>
    private static int PlusPetitePosition(int position1, int position2)
    {
        if (position1 == -1)
            return position2;
        if (position2 == -1)
            return position1;
        if (position1 < position2)
            return position1;
        return position2;
    }

    /// <summary>
    /// Walks every glossaire( or glo( call in a compacted script, nearest first, and copies each
    /// referenced glossary from glossaires into glossairesRetenus. An argument that is not a plain
    /// integer, or a code absent from glossaires, shows a message box and is skipped, so the scan
    /// waits on the user. Example: glo(12)+glossaire( 5 ) retains 12 then 5.
    /// </summary>
    private void AnalyserGlossaireAExporter(string incidence, Dictionary<int, string> glossaires, Dictionary<int, string> glossairesRetenus)
    {
        //on vérifie que le glossaire existe si on l'appelle
        if (incidence.ToLower().IndexOf("glossaire(") == -1 && incidence.ToLower().IndexOf("glo(") == -1) return;

        string temp = incidence.ToLower();
        int positionGlossaire = temp.ToLower().IndexOf("glossaire(");
        int positionGlo = temp.ToLower().IndexOf("glo(");
        int currentposition = PlusPetitePosition(positionGlossaire, positionGlo);
        while (currentposition >= 0)
        {
            // The call name that matched is cut off first, then the text before the next closing
            // parenthesis is taken as the argument, and the scan continues after it.
            if (currentposition == positionGlossaire)
                temp = RallaLin.library.sm.After("glossaire(", temp);
            else
                temp = RallaLin.library.sm.After("glo(", temp);
            string s = RallaLin.library.sm.Before(")", temp).Trim();
            temp = RallaLin.library.sm.After(")", temp);
            if (int.TryParse(s, out int codeGlo))
            {
                // A code already retained is not looked up again, so repeated references to a
                // known glossary produce one entry.
                if (!glossairesRetenus.TryGetValue(codeGlo, out string value))
                {
                    if (glossaires.TryGetValue(codeGlo, out value)) //valeur existe et est affectée à value
                        glossairesRetenus.Add(codeGlo, value);
                    else
                        MessageBox.Show("Le glossaire " + codeGlo.ToString() + " n'existe pas ");
                }
            }
            else
                MessageBox.Show("Le paramètre de glossaire " + s + " est trop complexe !");

            positionGlossaire = temp.ToLower().IndexOf("glossaire(");
            positionGlo = temp.ToLower().IndexOf("glo(");
            currentposition = PlusPetitePosition(positionGlossaire, positionGlo);
        }
    }




    /// <summary>
    /// Writes the target questionnaire as lines joined by CRLF: a fixed header, one question
    /// element per kept question in Questions order inside a single section, then one glo element
    /// per glossary referenced from an exported incidence, then the closing tag. Needs
    /// DecoderSource to have run. Date questions are kept only when fromCLI is true, and tq_user
    /// questions are never exported.
    /// </summary>
    public void Exporter(string AMnemoniqueQre, string AFileName, Dictionary<int, string> glossaires,bool fromCLI)
    {
        try
        {
            Dictionary<int, string> glossairesRetenus = new Dictionary<int, string>();

            List<string> destination = new List<string>()
            {
                "<?xml version=\"1.0\" encoding=\"utf-8\" ?>",
                $"<questionnaire uid=\"{AMnemoniqueQre}\" libelle=\"{System.Security.SecurityElement.Escape(LibelleQre)}\" libelle_court=\"{System.Security.SecurityElement.Escape(LibelleQre)}\" type_qre=\"EPR\">",
                "<courriel_cc>liste@questionnaire.example</courriel_cc>",
                "<courriel_cc>admin@questionnaire.example</courriel_cc>",
                "<css>doctor01</css>",
                "<section uid=\"s_main\">"
            };

            string txt;
            foreach (var q in Questions)
            {
                //fonctionnalité non disponible sur l'appli ou type non renseigné
                if ((q.Type_question=="tq_date" && !fromCLI) || q.Type_question=="tq_user") continue;

                // The label goes inside an attribute, so &, quotes and angle brackets are escaped;
                // each angle-bracket escape is followed by a space.
                txt=q.Libelle.Replace("&", "&amp;").Replace("<", "&lt; ");
                txt=txt.Replace(">", "&gt; ").Replace("\"", "&quot;");

                // Ids are qon plus the question code; labels with a non-negative Quantieme get it
                // as a suffix so repeated labels stay distinct, e.g. code 42 and Quantieme 7 give
                // qon42_7.
                string qID = "qon"+q.Code_question;
                if (q.Type_question == "tq_label" && q.Quantieme >= 0)
                    qID = qID + $"_{q.Quantieme}";

                txt = $"<question uid=\"{qID}\" libelle=\"{txt}\" ss=\"br\" ";

                //ajout pour le rendre obligatoire sauf pour les labels
                if (q.Non_reponse == "0" && q.Type_question != "tq_label")
                {
                    txt += " req=\"oui\" ";
                }

                string typeQuestion = string.Empty;
                string AttributsDataType = string.Empty;
                // The element is self-closing unless it must hold children, namely modalities or
                // an incidence script; the same value later decides whether </question> is
                // written.
                string finBalise = " />";
                switch (q.Type_question)
                {
                    case "tq_modalite":
                        if (!string.IsNullOrEmpty(StyleLabel)) txt += "style=\"" + StyleLabel + "\" ";
                        // Multiple equal to -1 gives the multi-answer type QRM; any other value
                        // gives QCM.
                        if (q.Multiple == -1)
                            typeQuestion = "QRM";
                        else
                            typeQuestion = "QCM";
                        AttributsDataType = " col=\"1\" ";
                        finBalise = " >";
                        break;
                    case "tq_numerique":
                        if (!string.IsNullOrEmpty(StyleLabel)) txt += "style=\"" + StyleLabel + "\" ";
                        // Chiffre_apres_virgule is written as ext only when it parses as an
                        // integer.
                        if (int.TryParse(q.Chiffre_apres_virgule, out int largeur))
                        {
                            txt += $"ext=\"{largeur}\" ";
                        }

                        typeQuestion = "NUM";
                        break;
                    case "tq_texte":
                        typeQuestion = "TXT";
                        if (!string.IsNullOrEmpty(StyleLabel)) txt += "style=\"" + StyleLabel + "\" ";

                        // Text questions get an ext size only when Hauteur exceeds 24.
                        if (q.Hauteur > 24) AttributsDataType = $" ext=\"{q.Hauteur}\" ";
                        break;
                    case "tq_label":
                        string styletxt = "reco1";
                        // A positive CodeStyle maps to style doctorN, e.g. 3 gives doctor3;
                        // otherwise reco1.
                        if (q.CodeStyle > 0) styletxt = $"doctor{q.CodeStyle}";
                        txt = txt + "style=\"" + styletxt + "\" ";
                        typeQuestion = "LABEL";
                        break;
                    case "tq_date":
                    {
                        // Type_option1 equal to -1 selects DATETIME, anything else DATE.
                        if (q.Type_option1 != -1)
                            typeQuestion = "DATE";
                        else
                            typeQuestion = "DATETIME";
                        txt += "style=\"libelnorm\" ";
                        break;
                    }
                }

                if ((q.IncidenceActive.Length > 0) || (q.IncidenceValeur.Length > 0) ||
                    (q.IncidenceSortie.Length > 0)) finBalise = " >";

                // A type the switch does not handle is written with an empty type attribute.
                txt += $" type=\"{typeQuestion}\"{AttributsDataType}{finBalise}";

                destination.Add(txt);

                if (q.IncidenceActive.Length > 0)
                {
                    // The compacted script goes into a CDATA section and is then scanned for
                    // glossary calls; SupprimerRemarques runs once for each of the two uses.
                    txt = "<incidence_active><![CDATA[" + SupprimerRemarques(q.IncidenceActive) +
                          "]]></incidence_active>";
                    destination.Add(txt);
                    AnalyserGlossaireAExporter(SupprimerRemarques(q.IncidenceActive), glossaires, glossairesRetenus);
                }

                if (q.IncidenceValeur.Length > 0)
                {
                    txt = "<incidence_valeur><![CDATA[" + SupprimerRemarques(q.IncidenceValeur) +
                          "]]></incidence_valeur>";
                    destination.Add(txt);
                    AnalyserGlossaireAExporter(SupprimerRemarques(q.IncidenceValeur), glossaires, glossairesRetenus);
                }

                if (q.IncidenceSortie.Length > 0)
                {
                    txt = "<incidence_sortie><![CDATA[" + SupprimerRemarques(q.IncidenceSortie) +
                          "]]></incidence_sortie>";
                    destination.Add(txt);
                    AnalyserGlossaireAExporter(SupprimerRemarques(q.IncidenceSortie), glossaires, glossairesRetenus);
                }

                if (q.Type_question == "tq_modalite")
                {
                    foreach (var m in q.Modalites)
                    {
                        txt = m.Libelle.Replace("&", "&amp;").Replace("<", "&lt; ");
                        txt = txt.Replace(">", "&gt; ").Replace("\"", "&quot;");

                        // Style, hidden flag and smiley each add an attribute only when their
                        // source qualifies: a positive Code_style, an Est_masquee of -1, or a long
                        // label starting with _s.
                        string sstyle = string.Empty;
                        string sEstMasque = string.Empty;
                        string sSmiley = string.Empty;

                        //on traite la modalite style
                        if (int.TryParse(m.Code_style, out int codeS))
                            if (codeS > 0)
                                sstyle = $" style=\"modalite{codeS}\" ";

                        //on traite la modalite masquée
                        if (int.TryParse(m.Est_masquee, out int estM))
                            if (estM == -1)
                                sEstMasque = " est_masque=\"-1\" ";

                        //on traite la modalite smiley
                        if (m.Libelle_long.StartsWith("_s", System.StringComparison.OrdinalIgnoreCase))
                        {
                            // The long label minus its first two characters becomes the smiley,
                            // e.g. _sHappy gives smiley="Happy"; the prefix test ignores case.
                            sSmiley = " smiley=\"" + m.Libelle_long.Substring(2) + "\" ";
                        }


                        txt = $"    <modalite uid=\"m{m.Code_modalite}\"{sstyle}{sEstMasque}{sSmiley}>{txt}</modalite>";
                        destination.Add(txt);
                    }
                }

                // Closes an element opened with " >"; self-closing questions need nothing more.
                if (finBalise==" >") destination.Add("</question>");
            }

            destination.Add("</section>");

            // Retained glossaries follow the section; two single characters in their text are
            // replaced by an apostrophe and by "oe" before wrapping in CDATA.
            foreach (var glo in glossairesRetenus)
            {
                txt = $"<glo id=\"{glo.Key}\"><![CDATA[{glo.Value.Replace('\x92', '\'').Replace("\x9c", "oe")}]]></glo>";
                destination.Add(txt);
            }

            destination.Add("</questionnaire>");
            // The file is written in one call at the end, so a failure in any earlier step leaves
            // an existing file untouched.
            File.WriteAllText(AFileName, string.Join("\r\n", destination));
        }
        catch (Exception e)
        {
            throw new Exception("CEngine.Exporter:" + e.Message, e);
        }
    }

    #endregion
}
