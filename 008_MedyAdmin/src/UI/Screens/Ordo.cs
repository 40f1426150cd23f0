// Prescription settings: moments and frequencies of intake, the user's templates and grouped
// prescriptions, the per-user and global LAP parameters, and the search of prescribed products.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using RallaLin.database;
using RallaLin.query;
using RallaLin.UI.common;

namespace RallaLin.UI.ordo
{
    /// <summary>
    /// Holds the prescription settings screens, each of which hands a loader, an optional factory
    /// and Field descriptions to the PanelAdmin or PanelAdmin2 base; the per-user screens key both
    /// loader and factory on userCode. The template screen adds a detail of template lines with no
    /// factory. The alert screen replaces the list's Save with a call that sets one alert's
    /// activation for all of the user's patients. The product finder hides the toolbar and puts
    /// search criteria in its place. Its button reloads the list through a parameterised join of
    /// prescription lines, prescriptions and patients.
    /// </summary>
    public class LstOrdoMoment : PanelAdmin
    {
        public LstOrdoMoment() : base("Moments de prise") { }
        public override void initForm()
        {
            initList(() => Ordonnance.moments(cnx), () => new PAR_ORDO_MOMENT(cnx), Field.Text("libelle", "Libellé", 220), Field.Time("heure", "Heure"));
        }
    }

    public class LstOrdoFrequence : PanelAdmin
    {
        public LstOrdoFrequence() : base("Fréquences de prescription") { }
        public override void initForm()
        {
            initList(() => Ordonnance.frequences(cnx), () => new PAR_ORDO_FREQUENCE(cnx), Field.Text("libelle", "Libellé", 220),
                Field.Text("codes_moments", "Codes des moments", 160), Field.Num("no_ordre", "Ordre"));
        }
    }

    /// <summary>The user's prescription templates (ORD_ORDO_TYPE) and, read only, their lines.</summary>
    public class CfgOrdonnancePerso : PanelAdmin
    {
        public CfgOrdonnancePerso() : base("Gestion des modèles d'ordonnances") { }
        public override void initForm()
        {
            // New templates belong to the current user and start with genre TP_MEDIC.
            initList(() => Ordonnance.ordosTypes(cnx, userCode, true), () => new ORD_ORDO_TYPE(cnx) { code_medecin = userCode, genre = ORD_LigneGenre_Enum.TP_MEDIC },
                Field.Text("libelle", "Libellé", 300));
            // The detail loader reads the lines of every template currently in list.rows, with one
            // detailsOrdoType call per template. The filter then keeps the lines whose
            // code_ordo_type is the selected template's pkid. The factory is null, so no line is
            // created here.
            addDetail("Lignes du modèle", () => list.rows.Cast<ORD_ORDO_TYPE>().SelectMany(t => Ordonnance.detailsOrdoType(cnx, t.code_ordo_type)),
                (type, r) => ((ORD_TYPE_DETAIL)r).code_ordo_type == type.pkid, null,
                Field.Label("no_ordre", "N°", 40), Field.Enum("genre", "Genre", typeof(ORD_LigneGenre_Enum), 100), Field.Label("reference", "Référence", 300));
        }
    }

    /// <summary>The user's grouped prescriptions (ORD_GROUPEE).</summary>
    public class CfgOrdoGroupee : PanelAdmin
    {
        public CfgOrdoGroupee() : base("Ordonnances groupées") { }
        public override void initForm()
        {
            // @p0 is userCode. contenu_groupe is free text, entered in the form shown by its
            // title, e.g. 1::2::3.
            initList(() => AdminDb.Select<ORD_GROUPEE>(cnx, "ORD_GROUPEE WHERE code_medecin = @p0 ORDER BY nom_groupe", userCode),
                () => new ORD_GROUPEE(cnx) { code_medecin = userCode }, Field.Text("nom_groupe", "Nom", 220), Field.Text("contenu_groupe", "Contenu (1::2::3)", 220));
        }
    }

    /// <summary>The user's prescription parameters and his drug-alert switches for all patients (ORD_SAM).</summary>
    public class CfgOrdoPerso : PanelAdmin2
    {
        public CfgOrdoPerso() : base("Configuration personnelle") { }
        public override void initForm()
        {
            addParams("Ordonnance", false, Field.Check(ParamNames.ORD_TEXT_ONLY, "Ordonnances en texte seul"));
            addParams("ePrescription", false, Field.Check(ParamNames.EP_ACTIVATED, "ePrescription activée"), Field.Check(ParamNames.EP_SEND_DMP, "Envoi au DMP"),
                Field.Check(ParamNames.EP_TRACE_SAVE, "Enregistrer les traces"), Field.Check(ParamNames.EP_TRACE_SEND, "Envoyer les traces"),
                Field.Label(ParamNames.EP_TRACE_LAST_SEND, "Dernier envoi des traces", 140));
            section("Alertes (SAM) pour tous les patients");
            // Only alerts with code_patient 0 are listed, which are the rows for all patients.
            // Activated is the one check to edit.
            initList(() => Ordonnance.SamsForMedecin(cnx, userCode).Where(s => s.code_patient == 0), null,
                Field.Label("sam_id", "Alerte", 260), Field.Check("activated", "Activée", 1));
            // Saving does not write the row itself. It sets this alert's activation for every
            // patient of the user, then marks the row Unchanged so it is not seen as modified. It
            // returns true unless the call throws.
            list.Save = row =>
            {
                var sam = (ORD_SAM)row;
                Ordonnance.UpdateSamActivationForEveryPatient(cnx, sam.sam_id, userCode, sam.activated);
                sam.recordState = RecordState.Unchanged;
                return true;
            };
        }
    }

    public class CfgLAPGlobal : PanelAdmin2
    {
        public CfgLAPGlobal() : base("Configuration globale du LAP") { }
        public override void initForm()
        {
            // The switch for obsolete products and the version of the LAP base form one global
            // group.
            addParams("Logiciel d'aide à la prescription", true, Field.Check(ParamNames.LAP_OBSOLETE, "Produits obsolètes"), Field.Label("VERSION.LAP", "Version de la base", 140));
        }
    }

    /// <summary>Searches the prescribed lines (ORD_LIGNE_ORDONNANCE) by product, substance, ATC or CIP code and date.</summary>
    public class LstLAPPatientFinder : PanelAdmin
    {
        /// <summary>
        /// One result row: the prescription line with its prescription's date copied in, the
        /// patient's code, and 'nom prenom' for display.
        /// </summary>
        public class Found
        {
            public ORD_LIGNE_ORDONNANCE ligne;
            public int code_patient;
            public string patient;
        }

        private readonly TextBox txtSearch = new TextBox { Width = 220 };
        private readonly DateTimePicker dtFrom = new DateTimePicker { Width = 120, Format = DateTimePickerFormat.Short, Value = DateTime.Today.AddYears(-1) };
        private readonly DateTimePicker dtTo = new DateTimePicker { Width = 120, Format = DateTimePickerFormat.Short, Value = DateTime.Today };
        private readonly Button btnSearch = new Button { Text = "Rechercher", Width = 100 };

        public LstLAPPatientFinder() : base("Recherche de patients/prescriptions") { }

        /// <summary>
        /// Builds a read-only column that reads its value from the Found row's ligne, so line
        /// fields can be shown through the wrapper.
        /// </summary>
        private static Field Of(string key, string title, int width, Func<ORD_LIGNE_ORDONNANCE, object> get)
        {
            return new Field(key, title, width, FieldKind.ReadOnly) { Get = r => get(((Found)r).ligne), InEditor = false };
        }

        public override void initForm()
        {
            // search is the loader. The Date column reads ligne.date_creation, which search fills
            // from the prescription's own date.
            initList(search, null, new Field("patient", "Patient", 180, FieldKind.ReadOnly) { Get = r => ((Found)r).patient, InEditor = false },
                new Field("date", "Date", 80, FieldKind.Date) { Get = r => ((Found)r).ligne.date_creation, InEditor = false },
                Of("libelle", "Produit", 220, l => l.libelle), Of("libelle_dci", "DCI", 160, l => l.libelle_dci), Of("code_atc", "ATC", 70, l => l.code_atc),
                Of("code_cip", "CIP", 90, l => l.code_cip), Of("posologie", "Posologie", 220, l => l.posologie));
            // The toolbar is hidden, and the criteria row is docked at the top of pnlBody instead.
            toolBar.Visible = false;
            var criteria = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            criteria.Controls.AddRange(new Control[] { new Label { Text = "Produit, DCI, ATC ou CIP", AutoSize = true, Margin = new Padding(3, 7, 3, 0) }, txtSearch,
                new Label { Text = "du", AutoSize = true, Margin = new Padding(3, 7, 3, 0) }, dtFrom, new Label { Text = "au", AutoSize = true, Margin = new Padding(3, 7, 3, 0) }, dtTo, btnSearch });
            pnlBody.Controls.Add(criteria);
            // A search reloads the rows through search, refills the grid and shows how many lines
            // were found.
            btnSearch.Click += (s, e) => { list.Load(); list.Fill(); list.Status(list.rows.Count + " ligne(s) trouvée(s)."); };
            // Pressing Enter in the form runs the search.
            AcceptButton = btnSearch;
        }

        /// <summary>Nothing before the first search.</summary>
        private IEnumerable<object> search()
        {
            var found = new List<object>();
            // The text is trimmed and upper-cased. A blank text returns the empty list, so the
            // grid stays empty until something is typed.
            string text = txtSearch.Text.Trim().ToUpper();
            if (text.Length == 0) return found;
            // The pattern @p0 is matched against the upper-cased product, DCI and ATC, and against
            // CIP and CIP13 as stored; 'dol' becomes '%DOL%'. The upper bound is the day after
            // dtTo with a strict '<', so 01/03 to 31/03 gives >= 01/03 00:00 and < 01/04 00:00,
            // which keeps the whole last day.
            using (DbCommand cmd = AdminDb.Command(cnx, "select l.*, o.date_creation, o.code_patient, p.nom, p.prenom from ORD_LIGNE_ORDONNANCE l"
                + " join ORD_ORDONNANCE o on o.code_ordonnance = l.code_ordonnance join GLB_PATIENT p on p.code_patient = o.code_patient"
                + " where (upper(l.libelle) like @p0 or upper(l.libelle_dci) like @p0 or upper(l.code_atc) like @p0 or l.code_cip like @p0 or l.code_cip13 like @p0)"
                + " and o.date_creation >= @p1 and o.date_creation < @p2 order by p.nom, p.prenom, o.date_creation",
                "%" + text + "%", dtFrom.Value.Date, dtTo.Value.Date.AddDays(1)))
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                // This maps column names to positions. It is passed to the line's constructor and
                // used for the lookups below.
                Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
                // date_creation, code_patient, nom and prenom come from the prescription and
                // patient columns selected after l.*.
                while (reader.Read())
                    found.Add(new Found { ligne = new ORD_LIGNE_ORDONNANCE(cnx, reader, fields) { date_creation = reader.GetDateTime(fields["date_creation"]) }, code_patient = reader.GetInt32(fields["code_patient"]), patient = reader["nom"] + " " + reader["prenom"] });
            }
            return found;
        }
    }
}
