// Patient files: exit profiles, patient lists, the merges of two patients or two correspondents,
// the text export of a patient file and the CSV export of the letters.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RallaLin.database;
using RallaLin.query;
using RallaLin.UI.common;

namespace RallaLin.UI
{
    /// <summary>Finds a patient or a correspondent by the start of his name.</summary>
    public class Picker : FlowLayoutPanel
    {
        /// <summary>
        /// Gives the patient-file screens two helpers: Picker fills a drop-down from a name-prefix
        /// search and exposes the chosen code, and FileChooser holds an output path. Each merge
        /// wizard reads two codes from Pickers. In one transaction it repoints rows from the
        /// dropped code to the kept one, then deletes the dropped record, and rolls back on any
        /// exception. The two exports build their whole text in memory from the database, then
        /// write it as UTF-8 to the chosen path. The letters export builds its filter SQL from
        /// numbered parameters. The other screens hand loaders, factories and Field descriptions to
        /// the PanelAdmin bases. txtName holds the start of the name searched for.
        /// </summary>
        public readonly TextBox txtName = new TextBox { Width = 160 };
        public readonly ComboBox cboFound = new ComboBox { Width = 320, DropDownStyle = ComboBoxStyle.DropDownList };

        public Picker(string title, Func<string, IEnumerable<Choice>> search)
        {
            Height = 32;
            Controls.Add(new Label { Text = title, Width = 190, Margin = new Padding(3, 7, 3, 0) });
            Controls.Add(txtName);
            Controls.Add(cboFound);
            // Every change of text clears the results, and a blank text leaves them empty.
            txtName.TextChanged += (s, e) =>
            {
                cboFound.Items.Clear();
                if (txtName.Text.Trim().Length == 0) return;
                // The trimmed, upper-cased text plus '%' is the LIKE pattern, so typing 'dup'
                // looks for names starting with DUP. The first match is then selected, so Code can
                // be used at once.
                cboFound.Items.AddRange(search(txtName.Text.Trim().ToUpper() + "%").ToArray());
                if (cboFound.Items.Count > 0) cboFound.SelectedIndex = 0;
            };
        }

        /// <summary>The code chosen, 0 when none.</summary>
        public int Code { get { return cboFound.SelectedItem is Choice ? ((Choice)cboFound.SelectedItem).Key : 0; } }

        /// <summary>
        /// start is the LIKE pattern from Picker. Each choice is keyed by code_patient and labelled
        /// 'nom prenom (dd/MM/yyyy) n° code'. The date part is left out when date_naissance is
        /// DateTime.MinValue.
        /// </summary>
        public static IEnumerable<Choice> Patients(Connexion cnx, string start)
        {
            return AdminDb.Select<GLB_PATIENT>(cnx, "GLB_PATIENT WHERE upper(nom) LIKE @p0 ORDER BY nom, prenom", start)
                .Select(p => new Choice(p.code_patient, p.nom + " " + p.prenom + (p.date_naissance == DateTime.MinValue ? "" : " (" + p.date_naissance.ToString("dd/MM/yyyy") + ")") + " n° " + p.code_patient));
        }
    }

    /// <summary>The path of the file written, with a button to choose it.</summary>
    public class FileChooser : FlowLayoutPanel
    {
        public readonly TextBox txtPath = new TextBox { Width = 380 };

        public FileChooser(string title, string fileName, string filter)
        {
            Height = 32;
            // The default path is fileName in the user's Personal folder. The dialog starts from
            // the current path and writes its choice back only on OK.
            txtPath.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), fileName);
            var browse = new Button { Text = "…", Width = 30 };
            browse.Click += (s, e) =>
            {
                using (var dlg = new SaveFileDialog { FileName = txtPath.Text, Filter = filter })
                    if (dlg.ShowDialog(this) == DialogResult.OK) txtPath.Text = dlg.FileName;
            };
            Controls.AddRange(new Control[] { new Label { Text = title, Width = 190, Margin = new Padding(3, 7, 3, 0) }, txtPath, browse });
        }
    }
}

namespace RallaLin.UI.patient
{
    public class ParProfilSortie : PanelAdmin
    {
        public ParProfilSortie() : base("Profils de sortie") { }
        public override void initForm()
        {
            // type_sortie is chosen from ParProfilSortie_TypeEnum. The remaining checks and texts
            // say what an exit includes, joins or excludes.
            initList(() => Param.profilsSortie(cnx), () => new PAR_PROFIL_SORTIE(cnx),
                Field.Text("libelle", "Libellé", 220), Field.Enum("type_sortie", "Sortie", typeof(ParProfilSortie_TypeEnum), 130),
                Field.Check("inc_atcd", "Antécédents").NoGrid(), Field.Check("inc_allergie", "Allergies").NoGrid(), Field.Check("inc_ordo", "Ordonnances").NoGrid(),
                Field.Check("inc_synth", "Synthèse").NoGrid(), Field.Check("inc_consult", "Consultations").NoGrid(), Field.Check("excl_con_texte", "Sans texte des consultations").NoGrid(),
                Field.Check("join_ft", "Joindre les formulaires").NoGrid(), Field.Check("join_courrier", "Joindre les courriers").NoGrid(),
                Field.Check("join_ged", "Joindre la GED").NoGrid(), Field.Check("join_hprim", "Joindre les résultats HPRIM").NoGrid(),
                Field.Check("visu_auto", "Visualisation automatique").NoGrid(), Field.Check("protect", "Protégé"), Field.Text("pu", "pu", 100).NoGrid(), Field.Text("pp", "pp", 100).NoGrid(),
                Field.Text("exclude_atcd_categ", "Catégories d'antécédents exclues", 200).NoGrid(), Field.Text("exclude_atcd_item", "Antécédents exclus", 200).NoGrid(),
                Field.Text("exclude_ft", "Formulaires exclus", 200).NoGrid(), Field.Text("exclude_pj", "Pièces jointes exclues", 200).NoGrid(),
                Field.Text("exclude_consult_type", "Types de consultation exclus", 200).NoGrid());
        }
    }

    /// <summary>The per-user header of the patient file.</summary>
    public class CfgPatientPerso : PanelAdmin2
    {
        public CfgPatientPerso() : base("Configuration personnelle") { }
        public override void initForm()
        {
            addParams("Dossier patient", false, Field.Text(ParamNames.PATIENT_HEADER, "En-tête du dossier patient", 420));
        }
    }

    /// <summary>
    /// Merges two patients in one transaction: every row of a table with a code_patient column that
    /// belongs to the patient dropped passes to the patient kept, then the dropped one is deleted.
    /// </summary>
    public class WizPatientFusion : PanelAdmin2
    {
        /// <summary>
        /// Both are created in initForm, which is also where the button's handler is attached.
        /// </summary>
        private Picker keep, drop;
        private readonly Button btnMerge = new Button { Text = "Fusionner", Width = 100 };

        public WizPatientFusion() : base("Fusion de deux patients") { }
        public override void initForm()
        {
            section("Les données du patient supprimé passent au patient conservé, puis il est supprimé.");
            keep = stack(new Picker("Patient conservé", s => Picker.Patients(cnx, s)));
            drop = stack(new Picker("Patient supprimé", s => Picker.Patients(cnx, s)));
            stack(new FlowLayoutPanel { Height = 36 }).Controls.Add(btnMerge);
            btnMerge.Click += (s, e) => merge();
        }

        private void merge()
        {
            int kept = keep.Code, dropped = drop.Code;
            // Code is 0 when nothing is chosen, so both pickers must have a choice and the two
            // codes must differ; picking 12 and 12 is refused.
            if (kept == 0 || dropped == 0 || kept == dropped) { status("Choisissez deux patients différents.", true); return; }
            // GLB_PATIENT is left out so that the dropped patient's own row keeps its code until
            // it is deleted. Every other table is checked for a code_patient column inside the
            // transaction.
            List<string> tables = cnx.tables().Where(t => t != "GLB_PATIENT").ToList();
            int moved = 0;
            DbTransaction tx = cnx.BeginTransaction();
            try
            {
                // moved adds up the rows that each UPDATE changed, across all tables.
                foreach (string t in tables)
                    if (cnx.fieldExists(t, "code_patient", tx))
                        moved += AdminDb.Execute(cnx, tx, "UPDATE " + t + " SET code_patient = @p0 WHERE code_patient = @p1", kept, dropped);
                // The dropped patient is deleted only after its rows have moved, in the same
                // transaction. A failure at any step rolls back every update.
                new GLB_PATIENT(cnx, dropped).deleteFromDB(tx);
                tx.Commit();
            }
            catch (Exception ex)
            {
                // After a rollback, the pickers keep their choices so the user can try again.
                tx.Rollback();
                status("Fusion impossible : " + ex.Message, true);
                return;
            }
            // Clearing the name fires TextChanged, which empties that drop-down, since the dropped
            // patient no longer exists.
            drop.txtName.Clear();
            status("Fusion faite : " + moved + " ligne(s) rattachée(s) au patient n° " + kept + ".");
        }
    }

    /// <summary>
    /// Merges two correspondents in one transaction: the patients' correspondents 1 to 6 and the
    /// letter recipients pass to the one kept, then the other is deleted.
    /// </summary>
    public class WizCorrespondantFusion : PanelAdmin2
    {
        private Picker keep, drop;
        private readonly Button btnMerge = new Button { Text = "Fusionner", Width = 100 };

        public WizCorrespondantFusion() : base("Fusion de deux correspondants") { }

        /// <summary>
        /// start is the LIKE pattern from Picker. Each choice is keyed by code_correspondant and
        /// labelled with name, first name, town and code.
        /// </summary>
        private IEnumerable<Choice> search(string start)
        {
            return AdminDb.Select<COR_CORRESPONDANT>(cnx, "COR_CORRESPONDANT WHERE upper(nom) LIKE @p0 ORDER BY nom, prenom", start)
                .Select(c => new Choice(c.code_correspondant, c.nom + " " + c.prenom + " " + c.ville + " n° " + c.code_correspondant));
        }

        public override void initForm()
        {
            section("Les patients et courriers du correspondant supprimé passent au correspondant conservé.");
            keep = stack(new Picker("Correspondant conservé", search));
            drop = stack(new Picker("Correspondant supprimé", search));
            stack(new FlowLayoutPanel { Height = 36 }).Controls.Add(btnMerge);
            btnMerge.Click += (s, e) => merge();
        }

        private void merge()
        {
            int kept = keep.Code, dropped = drop.Code;
            if (kept == 0 || dropped == 0 || kept == dropped) { status("Choisissez deux correspondants différents.", true); return; }
            int moved = 0;
            DbTransaction tx = cnx.BeginTransaction();
            try
            {
                // Each of the six correspondent columns of GLB_PATIENT gets its own UPDATE: i = 1
                // updates code_correspondant1, and so on up to code_correspondant6.
                for (int i = 1; i <= 6; i++)
                    moved += AdminDb.Execute(cnx, tx, "UPDATE GLB_PATIENT SET code_correspondant" + i + " = @p0 WHERE code_correspondant" + i + " = @p1", kept, dropped);
                // Letter recipients move next. Then the dropped correspondent is deleted in the
                // same transaction.
                moved += AdminDb.Execute(cnx, tx, "UPDATE COU_COURRIER_DEST SET code_correspondant = @p0 WHERE code_correspondant = @p1", kept, dropped);
                new COR_CORRESPONDANT(cnx, dropped).deleteFromDB(tx);
                tx.Commit();
            }
            catch (Exception ex)
            {
                tx.Rollback();
                status("Fusion impossible : " + ex.Message, true);
                return;
            }
            drop.txtName.Clear();
            status("Fusion faite : " + moved + " ligne(s) rattachée(s) au correspondant n° " + kept + ".");
        }
    }
}

namespace RallaLin.UI.parametres
{
    /// <summary>Patient lists (PAR_LISTE_PATIENT) and their columns (PAR_LISTE_COLONNE).</summary>
    public class LstPatientTemplateListes : PanelAdmin
    {
        public LstPatientTemplateListes() : base("Liste de patients") { }
        public override void initForm()
        {
            // The loader leaves out lists whose inactif is not 0. A list saved with Inactif
            // checked is therefore gone after the next reload. The filter picker starts with a
            // key-0 choice with an empty label.
            initList(() => Param.par_liste_patient(cnx).Where(l => l.inactif == 0), () => new PAR_LISTE_PATIENT(cnx),
                Field.Text("libelle", "Libellé", 220), Field.Num("ordre", "Ordre"),
                Field.Pick("code_filtre", "Filtre", 180, () => new[] { new Choice(0, "") }.Concat(Field.Of(Param.par_filtre(cnx), f => f.code_filtre, f => f.libelle))),
                Field.Text("champ_tri", "Tri", 140), Field.Check("inactif", "Inactif"));
            // Columns are loaded by par_liste_colonne(cnx, 0) and matched to the selected list by
            // code_liste_patient. New columns take that list's pkid.
            addDetail("Colonnes", () => Param.par_liste_colonne(cnx, 0), (l, r) => ((PAR_LISTE_COLONNE)r).code_liste_patient == l.pkid,
                l => new PAR_LISTE_COLONNE(cnx) { code_liste_patient = l.pkid },
                Field.Text("champ", "Champ", 160), Field.Text("libelle", "Libellé", 180), Field.Num("ordre", "Ordre"), Field.Check("trier", "Tri"));
        }
    }
}

namespace RallaLin.UI.misc
{
    /// <summary>Writes what the database holds of one patient's file into a text file.</summary>
    public class FrmExportDossier : PanelAdmin2
    {
        private Picker patient;
        private FileChooser file;
        private readonly Button btnExport = new Button { Text = "Exporter", Width = 100 };

        public FrmExportDossier() : base("Exportations dossiers") { }
        public override void initForm()
        {
            section("Export texte d'un dossier patient : identité, correspondants, ordonnances, courriers et documents.");
            patient = stack(new Picker("Patient", s => Picker.Patients(cnx, s)));
            file = stack(new FileChooser("Fichier", "dossier.txt", "Texte|*.txt"));
            stack(new FlowLayoutPanel { Height = 36 }).Controls.Add(btnExport);
            btnExport.Click += (s, e) =>
            {
                // Code 0 means no patient was chosen.
                if (patient.Code == 0) { status("Choisissez le patient.", true); return; }
                try
                {
                    // The whole text is built before the file is written. WriteAllText replaces
                    // any existing file, and with Encoding.UTF8 it starts the file with a byte
                    // order mark.
                    File.WriteAllText(file.txtPath.Text, export(patient.Code), Encoding.UTF8);
                    status("Dossier exporté dans " + file.txtPath.Text + ".");
                }
                catch (Exception ex) { status("Export impossible : " + ex.Message, true); }
            };
        }

        /// <summary>
        /// DateTime.MinValue stands for no date and prints as empty.
        /// </summary>
        private static string date(DateTime d) { return d == DateTime.MinValue ? "" : d.ToString("dd/MM/yyyy"); }

        public string export(int code)
        {
            var p = new GLB_PATIENT(cnx);
            p.loadFromDB(code);
            var t = new StringBuilder();
            // The sections come in this order: identity, correspondents, prescriptions, letters,
            // documents. Each section after the identity is preceded by a blank line.
            t.AppendLine("DOSSIER PATIENT n° " + p.code_patient + (string.IsNullOrEmpty(p.numero_dossier) ? "" : " (" + p.numero_dossier + ")"));
            t.AppendLine(p.nom + " " + p.prenom + (p.date_naissance == DateTime.MinValue ? "" : ", né(e) le " + date(p.date_naissance)) + (string.IsNullOrEmpty(p.nom_naissance) ? "" : ", nom de naissance " + p.nom_naissance));
            // Address parts that are null or empty are dropped; when all three are empty, the line
            // is blank.
            t.AppendLine(string.Join(" ", new[] { p.adresse, p.code_postal, p.ville }.Where(x => !string.IsNullOrEmpty(x))));
            // Each non-empty phone number and the e-mail address get a line of their own.
            foreach (string tel in new[] { p.telephone1, p.telephone2, p.telephone3, p.telephone4, p.e_mail }.Where(x => !string.IsNullOrEmpty(x))) t.AppendLine(tel);
            if (!string.IsNullOrEmpty(p.numero_securite_sociale)) t.AppendLine("N° de sécurité sociale : " + p.numero_securite_sociale);

            t.AppendLine().AppendLine("CORRESPONDANTS");
            // Codes of 0 or less are skipped, and a correspondent that does not load prints
            // nothing.
            foreach (int c in new[] { p.code_correspondant1, p.code_correspondant2, p.code_correspondant3, p.code_correspondant4, p.code_correspondant5, p.code_correspondant6 }.Where(c => c > 0))
            {
                var cor = new COR_CORRESPONDANT(cnx);
                // The parts are trimmed, and blank ones are dropped. A missing postcode and town
                // give " ", which is dropped, so the line is just '- Nom Prénom, adresse, tel'.
                if (cor.loadFromDB(c)) t.AppendLine("- " + string.Join(", ", new[] { cor.nom + " " + cor.prenom, cor.adresse, cor.code_postal + " " + cor.ville, cor.telephone1 }.Where(x => !string.IsNullOrWhiteSpace(x)).Select(x => x.Trim())));
            }

            t.AppendLine().AppendLine("ORDONNANCES");
            // Each prescription prints its date, then one indented line per product, with ' :
            // posologie' added when there is one.
            foreach (ORD_ORDONNANCE o in Ordonnance.OrdoForPatient(cnx, code))
            {
                t.AppendLine("- " + date(o.date_creation));
                foreach (ORD_LIGNE_ORDONNANCE l in Ordonnance.lignesForOrdo(cnx, o.code_ordonnance))
                    t.AppendLine("    " + l.libelle + (string.IsNullOrEmpty(l.posologie) ? "" : " : " + l.posologie));
            }

            t.AppendLine().AppendLine("COURRIERS");
            // Letters and then documents are listed by creation date, each with its label and file
            // name.
            foreach (COU_COURRIER_GENERE c in AdminDb.Select<COU_COURRIER_GENERE>(cnx, "COU_COURRIER_GENERE WHERE code_patient = @p0 ORDER BY date_creation", code))
                t.AppendLine("- " + date(c.date_creation) + " " + c.libelle + " (" + c.nom_fichier + ")");

            t.AppendLine().AppendLine("DOCUMENTS");
            foreach (GED_DOCUMENT d in AdminDb.Select<GED_DOCUMENT>(cnx, "GED_DOCUMENT WHERE code_patient = @p0 ORDER BY date_creation", code))
                t.AppendLine("- " + date(d.date_creation) + " " + d.libelle + " (" + d.nom_fichier + ")");
            return t.ToString();
        }
    }
}

namespace RallaLin.UI.courriers
{
    /// <summary>
    /// CSV list of the letters written (COU_COURRIER_GENERE with their doctor and patient,
    /// COU_COURRIER_EXPORT rows) for the patients and the dates chosen (COU_COURRIER_EXPORT_CRITERE).
    /// </summary>
    public class WizExportPieces : PanelAdmin2
    {
        private readonly TextBox txtPatients = new TextBox { Width = 300 };
        /// <summary>
        /// A date bound applies only when its box is ticked; both boxes start unticked.
        /// </summary>
        private readonly DateTimePicker dtFrom = new DateTimePicker { Width = 130, Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy", ShowCheckBox = true, Checked = false };
        private readonly DateTimePicker dtTo = new DateTimePicker { Width = 130, Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy", ShowCheckBox = true, Checked = false };
        private FileChooser file;
        private readonly Button btnExport = new Button { Text = "Exporter", Width = 100 };

        public WizExportPieces() : base("COURRIER - Export des pièces") { }

        public override void initForm()
        {
            section("Liste CSV des courriers : médecin, patient, fichier, date et libellé.");
            var line = stack(new FlowLayoutPanel { Height = 32 });
            line.Controls.AddRange(new Control[] { new Label { Text = "N° des patients (vide : tous)", Width = 190, Margin = new Padding(3, 7, 3, 0) }, txtPatients });
            line = stack(new FlowLayoutPanel { Height = 32 });
            line.Controls.AddRange(new Control[] { new Label { Text = "Courriers du", Width = 190, Margin = new Padding(3, 7, 3, 0) }, dtFrom, new Label { Text = "au", AutoSize = true, Margin = new Padding(3, 7, 3, 0) }, dtTo });
            file = stack(new FileChooser("Fichier", "pieces.csv", "CSV|*.csv"));
            stack(new FlowLayoutPanel { Height = 36 }).Controls.Add(btnExport);
            btnExport.Click += (s, e) =>
            {
                // Patient numbers may be separated by commas, semicolons or spaces, and empty
                // pieces are dropped: '12, 15;;20' gives 12, 15 and 20. An empty field means no
                // patient filter.
                var critere = new COU_COURRIER_EXPORT_CRITERE
                {
                    liste_patients = txtPatients.Text.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList(),
                    date_from = dtFrom.Checked ? dtFrom.Value.Date : (DateTime?)null,
                    date_to = dtTo.Checked ? dtTo.Value.Date : (DateTime?)null
                };
                try
                {
                    // A number that int.Parse cannot read makes read throw, and the catch reports
                    // it. The file is written only once all rows are read.
                    List<COU_COURRIER_EXPORT> rows = read(critere);
                    File.WriteAllText(file.txtPath.Text, csv(rows), Encoding.UTF8);
                    status(rows.Count + " courrier(s) exporté(s) dans " + file.txtPath.Text + ".");
                }
                catch (Exception ex) { status("Export impossible : " + ex.Message, true); }
            };
        }

        public List<COU_COURRIER_EXPORT> read(COU_COURRIER_EXPORT_CRITERE critere)
        {
            var values = new List<object>();
            // 'where 1=1' lets each optional condition be added with ' and …'. The left join keeps
            // letters with no matching doctor, while the inner join drops letters whose patient
            // row is missing.
            string sql = "select g.code_medecin, m.nom as nom_medecin, m.prenom as prenom_medecin, g.code_patient, p.nom as nom_patient, p.prenom as prenom_patient,"
                + " g.nom_fichier, g.date_creation, g.libelle from COU_COURRIER_GENERE g left join GLB_MEDECIN m on m.code_medecin = g.code_medecin"
                + " join GLB_PATIENT p on p.code_patient = g.code_patient where 1=1";
            if (critere.liste_patients.Count > 0)
            {
                // Placeholders are numbered from values.Count so they match the values added next.
                // Three patients give @p0, @p1 and @p2, and the dates then take @p3 and @p4.
                sql += " and g.code_patient in (" + string.Join(",", critere.liste_patients.Select((c, i) => "@p" + (values.Count + i))) + ")";
                values.AddRange(critere.liste_patients.Select(c => (object)int.Parse(c)));
            }
            if (critere.date_from.HasValue) { sql += " and g.date_creation >= @p" + values.Count; values.Add(critere.date_from.Value); }
            // The end date becomes exclusive by adding a day: up to 31/03 gives < 01/04 00:00, so
            // letters from all of the 31st are kept.
            if (critere.date_to.HasValue) { sql += " and g.date_creation < @p" + values.Count; values.Add(critere.date_to.Value.AddDays(1)); }
            var rows = new List<COU_COURRIER_EXPORT>();
            using (DbCommand cmd = AdminDb.Command(cnx, sql + " order by p.nom, p.prenom, g.date_creation", values.ToArray()))
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                // This maps column names to positions and is passed to each COU_COURRIER_EXPORT
                // built from the reader.
                Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                while (reader.Read()) rows.Add(new COU_COURRIER_EXPORT(cnx, reader, fields));
            }
            return rows;
        }

        private static string cell(object v)
        {
            // Dates print as dd/MM/yyyy HH:mm, with MinValue printed as empty. Other values go
            // through Convert.ToString, which turns null into an empty string.
            string s = v is DateTime ? ((DateTime)v == DateTime.MinValue ? "" : ((DateTime)v).ToString("dd/MM/yyyy HH:mm")) : Convert.ToString(v);
            // A value holding ';', a quote or a line break is wrapped in quotes with its quotes
            // doubled, so 'a"b;c' becomes '"a""b;c"'.
            return s.IndexOfAny(new[] { ';', '"', '\r', '\n' }) < 0 ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
        }

        public static string csv(IEnumerable<COU_COURRIER_EXPORT> rows)
        {
            // The separator is ';' and lines end in CRLF. The header's column order must stay in
            // step with the values array below.
            var t = new StringBuilder("code_medecin;nom_medecin;prenom_medecin;code_patient;nom_patient;prenom_patient;nom_fichier;date_creation;libelle\r\n");
            foreach (COU_COURRIER_EXPORT r in rows)
                t.Append(string.Join(";", new object[] { r.code_medecin, r.nom_medecin, r.prenom_medecin, r.code_patient, r.nom_patient, r.prenom_patient, r.nom_fichier, r.date_creation, r.libelle }.Select(cell))).Append("\r\n");
            return t.ToString();
        }
    }
}
