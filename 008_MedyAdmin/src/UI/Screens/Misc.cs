// Letters models, shortcuts, gateways, the user's text styles, the site's identity, the update
// settings, and the screens that show what the database keeps of a service that is not part of
// the suite here (dossier credits, automatic form prints, directory imports) or of its tables.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RallaLin.database;
using RallaLin.query;
using RallaLin.UI.common;

namespace RallaLin.UI.courrier
{
    /// <summary>Letter models (COU_MODELE_COURRIER): the file in the models folder and who uses it.</summary>
    public class LstCourriers : PanelAdmin
    {
        /// <summary>
        /// Defines admin screens that each hand a row loader, a factory for new rows and a set of
        /// Field descriptions to the PanelAdmin or PanelAdmin2 base, which then shows and edits
        /// those rows. Read-only screens pass null as the factory and use labels, or fields kept
        /// out of the editor. Some screens also add parameter groups through addParams, section
        /// titles, or detail lists. Each detail list is tied to the selected row by its pkid. The
        /// site screen replaces the list's Save, so a site with no stored WRK_SITE row is inserted
        /// only once it has a signature. The maintenance screen adds a button that rewrites one
        /// Firebird column of the selected table.
        /// </summary>
        public LstCourriers() : base("Gestion des modèles de courriers") { }
        public override void initForm()
        {
            // New models start with one copy. The group picker puts a key-0 '(tous)' choice before
            // the groups, and the user picker passes '(tous)' to Medecins. The DMP class and type
            // codes are plain text.
            initList(() => AdminDb.Select<COU_MODELE_COURRIER>(cnx, "COU_MODELE_COURRIER ORDER BY libelle"), () => new COU_MODELE_COURRIER(cnx) { nb_exemplaire = 1 },
                Field.Text("libelle", "Libellé", 220), Field.Text("nom_fichier", "Fichier", 180),
                Field.Pick("code_medecin", "Utilisateur", 150, () => user.Users.Medecins(cnx, "(tous)")),
                Field.Pick("code_groupe", "Groupe", 150, () => new[] { new Choice(0, "(tous)") }.Concat(user.Users.Groupes(cnx))),
                Field.Num("nb_exemplaire", "Exemplaires"), Field.Check("sauvegarder", "Sauvegarder").NoGrid(), Field.Check("etape_correspondant", "Choix du correspondant").NoGrid(),
                Field.Text("dmp_classcode", "Classe DMP", 100).NoGrid(), Field.Text("dmp_typecode", "Type DMP", 100).NoGrid());
        }
    }
}

namespace RallaLin.UI.Interop
{
    /// <summary>Shortcuts (OPT_RACCOURCI); groups, users and stations are "*" or ",code,…," lists.</summary>
    public class LstRaccourcis : PanelAdmin
    {
        public LstRaccourcis() : base("Raccourcis") { }
        public override void initForm()
        {
            // New shortcuts get '*' for groups, users and stations, the form the summary gives for
            // no restriction by list.
            initList(() => query.Interop.raccourcis(cnx, null, 0, 0, ""), () => new OPT_RACCOURCI(cnx) { groups = "*", users = "*", computername = "*" },
                Field.Text("libelle", "Libellé", 180), Field.Text("mnemonique", "Mnémonique", 100), Field.Text("chemin", "Programme", 220),
                Field.Text("parametres", "Paramètres", 160).NoGrid(), Field.Num("ordre", "Ordre"), Field.Check("waitendprocess", "Attendre la fin").NoGrid(),
                Field.Check("reduceapp", "Réduire l'application").NoGrid(), Field.Check("actiflogin", "À la connexion").NoGrid(), Field.Check("actifliste", "Dans la liste").NoGrid(),
                Field.Check("actifdossier", "Dans le dossier").NoGrid(), Field.Text("groups", "Groupes", 100).NoGrid(), Field.Text("users", "Utilisateurs", 100).NoGrid(),
                Field.Text("computername", "Postes", 120).NoGrid());
        }
    }

    /// <summary>Gateways (OPT_INTERFACE), their code mappings (REF_NOMENCLATURE) and the users' ids (SIG_MEDECIN).</summary>
    public class LstPasserelles : PanelAdmin
    {
        public LstPasserelles() : base("Passerelles") { }
        public override void initForm()
        {
            initList(() => query.Interop.interfaces(cnx, null), () => new OPT_INTERFACE(cnx),
                Field.Text("libelle", "Libellé", 200), Field.Text("mnemonique", "Mnémonique", 110),
                Field.Pick("type_interface", "Type", 150, Enum.GetValues(typeof(TypeInterface_Enum)).Cast<TypeInterface_Enum>().Where(t => t != TypeInterface_Enum.Tous).Select(t => new Choice((int)t, t.ToString())).ToArray()),
                Field.Num("mode", "Mode"), Field.Text("champ_iup", "Champ IPP", 100).NoGrid(), Field.Text("champ_isp", "Champ ISP", 100).NoGrid(), Field.Text("implemente", "Implémente", 120).NoGrid());
            // A detail gets three things: a loader for all mappings, a filter that keeps those
            // whose code_passerelle equals the selected gateway's pkid, and a factory that ties
            // new mappings to that pkid.
            addDetail("Nomenclatures", () => query.Interop.nomenclatures(cnx, null, 0), (i, r) => ((REF_NOMENCLATURE)r).code_passerelle == i.pkid,
                i => new REF_NOMENCLATURE(cnx) { code_passerelle = i.pkid }, Field.Text("nomenclature", "Nomenclature", 120), Field.Text("code_element", "Code", 90),
                Field.Text("nature", "Nature", 90), Field.Text("libelle", "Libellé", 200), Field.Text("valeur", "Valeur", 120));
            // Users' ids follow the same pattern, keyed on code_interface, with the password
            // entered through a Pwd field.
            addDetail("Identifiants des utilisateurs", () => query.Interop.sig_Medecins(cnx, 0, 0), (i, r) => ((SIG_MEDECIN)r).code_interface == i.pkid,
                i => new SIG_MEDECIN(cnx) { code_interface = i.pkid }, Field.Pick("code_medecin", "Utilisateur", 200, () => user.Users.Medecins(cnx)),
                Field.Text("identifiant", "Identifiant", 150), Field.Pwd("mot_de_passe", "Mot de passe"));
        }
    }
}

namespace RallaLin.UI.consultation
{
    /// <summary>The user's text styles (OPT_STYLE); colours are stored as integers.</summary>
    public class CfgPlanPerso : PanelAdmin
    {
        public CfgPlanPerso() : base("Vue arborescente") { }
        public override void initForm()
        {
            // Both the loader and the factory are keyed on userCode, so new styles belong to the
            // current user. The two colours are entered as numbers.
            initList(() => Medecin.styles(cnx, userCode), () => new OPT_STYLE(cnx) { code_medecin = userCode },
                Field.Text("libelle", "Libellé", 180), Field.Text("font_name", "Police", 140), Field.Check("gras", "Gras"), Field.Check("italique", "Italique"),
                Field.Check("souligne", "Souligné"), Field.Check("barre", "Barré"), Field.Check("surligne", "Surligné"), Field.Num("couleur", "Couleur", 80), Field.Num("fond", "Fond", 80));
        }
    }
}

namespace RallaLin.UI.misc
{
    /// <summary>The signature of the database (global) and one per site (WRK_SITE, keyed by the site's code).</summary>
    public class FrmSiteAdmin : PanelAdmin2
    {
        public FrmSiteAdmin() : base("Informations du site") { }
        public override void initForm()
        {
            // The database signature is a single parameter in its own group, apart from the
            // per-site list below.
            addParams("Identification de la base", true, Field.Text(ParamNames.SIGNATURE_BASE, "Signature de la base", 300));
            section("Signature de chaque site");
            initList(() =>
            {
                // All WRK_SITE rows are read once. Then one row is yielded per site from
                // listeSites: the stored row when its code_site matches, otherwise a new row
                // marked Added with that code. This way every site is listed even before it has a
                // signature.
                List<WRK_SITE> signatures = AdminDb.Select<WRK_SITE>(cnx, "WRK_SITE");
                return Param.listeSites(cnx).Select(s => signatures.FirstOrDefault(w => w.code_site == s.code_site)
                    ?? new WRK_SITE(cnx) { code_site = s.code_site, recordState = RecordState.Added });
            }, null, new Field("site", "Site", 200, FieldKind.ReadOnly) { Get = r => Param.listeSites(cnx, true).Where(s => s.code_site == ((WRK_SITE)r).code_site).Select(s => s.libelle).FirstOrDefault() },
                Field.Text("signature", "Signature", 300));
            // The key is the site's code: a new row is inserted with it, not with a generator value,
            // and only once it has a signature.
            list.Save = row =>
            {
                var w = (WRK_SITE)row;
                // Rows already stored are updated whatever their signature.
                if (w.recordState != RecordState.Added) return w.updateToDB(null);
                // A row still marked Added with an empty signature returns true and writes
                // nothing. With a signature it is inserted.
                return string.IsNullOrEmpty(w.signature) || w.insertIntoDB(null, true);
            };
            pnlButtons.Visible = true;
        }
    }

    /// <summary>
    /// Read-only: the correspondents that come from the health directory (rpps and the ANS
    /// profession). The import itself reads a file whose format the suite does not hold.
    /// </summary>
    public class WizExport : PanelAdmin2
    {
        public WizExport() : base("Importations référentiels") { }
        public override void initForm()
        {
            section("Correspondants issus de l'annuaire santé");
            initList(() => AdminDb.Select<COR_CORRESPONDANT>(cnx, "COR_CORRESPONDANT WHERE rpps IS NOT NULL AND rpps <> '' ORDER BY nom, prenom"), null,
                Field.Label("rpps", "RPPS", 110), Field.Label("nom", "Nom", 150), Field.Label("prenom", "Prénom", 120), Field.Label("ans_profession", "Profession", 120),
                Field.Label("ans_categorie", "Catégorie", 100), new Field("is_trusted_contact", "Contact de confiance", 120, FieldKind.Check) { InEditor = false });
        }
    }

    /// <summary>
    /// The tables of the database with their row counts, and the rewrite of a Firebird BLOB column
    /// of the selected table as TEXT (Connexion.changeBLOBSubTypeToText).
    /// </summary>
    public class FrmMaintenance : PanelAdmin2
    {
        /// <summary>
        /// One grid row: a table's name and the row count read for it when the list loads.
        /// </summary>
        public class Table
        {
            public string table { get; set; }
            public int rows { get; set; }
        }

        /// <summary>
        /// This is the name of the column to convert. It is trimmed and checked against the
        /// selected table before use.
        /// </summary>
        private readonly TextBox txtField = new TextBox { Width = 160 };
        private readonly Button btnText = new Button { Text = "Convertir en texte", Width = 140 };

        public FrmMaintenance() : base("Maintenance") { }
        public override void initForm()
        {
            section("Tables de la base");
            var line = stack(new FlowLayoutPanel { Height = 32 });
            line.Controls.AddRange(new Control[] { new Label { Text = "Colonne BLOB de la table choisie", AutoSize = true, Margin = new Padding(3, 7, 3, 0) }, txtField, btnText });
            // Table names are sorted alphabetically, and each table gets its own count(*) query.
            // Loading the list therefore runs one query per table.
            initList(() => cnx.tables().OrderBy(t => t).Select(t => new Table { table = t, rows = cnx.LookUpNumeric(null, "select count(*) from " + t) }), null,
                new Field("table", "Table", 220, FieldKind.ReadOnly) { InEditor = false }, new Field("rows", "Lignes", 80, FieldKind.ReadOnly) { InEditor = false });
            btnText.Click += (s, e) =>
            {
                var t = list.Selected as Table;
                string field = txtField.Text.Trim();
                // The conversion goes ahead only when a table is selected, the connection's
                // provider is Firebird, and the typed column exists in that table. Otherwise the
                // message is shown through status with its flag set.
                if (t == null || cnx.DatabaseProvider != Connexion.firebird || !cnx.fieldExists(t.table, field, null)) { status("Choisissez une table et une de ses colonnes (Firebird).", true); return; }
                // Any answer but Yes leaves the column as it is.
                if (MessageBox.Show(this, "Réécrire " + t.table + "." + field + " en texte ?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
                try
                {
                    // The column name is upper-cased for the call, while the table name is passed
                    // as listed. Any exception lands in the catch below and shows its message in
                    // the status line.
                    cnx.changeBLOBSubTypeToText(t.table, field.ToUpper());
                    status(t.table + "." + field + " est en texte.");
                }
                catch (Exception ex) { status("Conversion impossible : " + ex.Message, true); }
            };
        }
    }
}

namespace RallaLin.UI.update
{
    /// <summary>How often the user's station looks for updates, and what it found last.</summary>
    public class CfgWebUpdate : PanelAdmin2
    {
        public CfgWebUpdate() : base("Mise à jour réseau local/en ligne") { }
        public override void initForm()
        {
            // The period in days can be edited; the date of the last search is only shown.
            addParams("Recherche des mises à jour", false, Field.Num(ParamNames.CHECK_UPDATE_PERIOD, "Période (jours)", 80), Field.Label(ParamNames.LAST_CHECK_UPDATE, "Dernière recherche", 140));
            // VERSION.LAP is shown as a label in its own group.
            addParams("Versions", true, Field.Label("VERSION.LAP", "Version du LAP", 140));
            // The updates folder is read once, when the form is built, and shown as a fixed label.
            stack(new Label { Height = 24, Text = "Dossier des mises à jour : " + medyExt.gynClient.Chemins.Maj });
        }
    }
}

namespace RallaLin.UI.licence
{
    /// <summary>The dossier credit (DIV_CDOSSIER) and the log of the credit requests (OPT_PARAM_CDOS), read only.</summary>
    public class ContentCreditDossier : PanelAdmin2
    {
        public ContentCreditDossier() : base("Crédits de dossiers") { }
        public override void initForm()
        {
            // The credit is shown as a label, not edited.
            addParams("Crédit", true, Field.Label(ParamNames.DIV_CDOSSIER, "Crédit de dossiers", 120));
            section("Demandes");
            // Requests are listed newest first. Every field is a label, a date or a check kept out
            // of the editor, and the factory is null.
            initList(() => AdminDb.Select<OPT_PARAM_CDOS>(cnx, "OPT_PARAM_CDOS ORDER BY date_action DESC"), null,
                new Field("date_action", "Date", 90, FieldKind.Date) { InEditor = false }, Field.Label("type_info", "Type", 60), Field.Label("actuel_cr", "Crédit", 70),
                Field.Label("actuel_nb", "Dossiers", 70), new Field("applique", "Appliquée", 80, FieldKind.Check) { InEditor = false }, Field.Label("remarque", "Remarque", 260),
                Field.Label("requete", "Requête", 300).NoGrid(), Field.Label("reponse", "Réponse", 300).NoGrid());
        }
    }
}

namespace RallaLin.UI.formtech
{
    /// <summary>The queue of automatic form-print and lock tasks (OPT_MACRO of type 6 and 7), read only.</summary>
    public class CfgEmpreinteAuto : PanelAdmin2
    {
        public CfgEmpreinteAuto() : base("Prise d'empreintes FT automatiques") { }
        public override void initForm()
        {
            section("Tâches en attente ou faites");
            // Macros are filtered in memory to the two action types. The Choices map the
            // type_action values 6 and 7 to their labels.
            initList(() => query.Interop.Macros(cnx, null).Where(m => m.type_action == TypeAction_Enum.EmpreintePDFFormulaireTechnique || m.type_action == TypeAction_Enum.VerrouillerFormulaireTechnique), null,
                new Field("date_creation", "Date", 90, FieldKind.Date) { InEditor = false },
                new Field("type_action", "Tâche", 220, FieldKind.Choice) { InEditor = false, Choices = { new Choice(6, "Empreinte PDF du formulaire"), new Choice(7, "Verrouillage du formulaire") } },
                Field.Label("code_patient", "Patient", 80), Field.Label("code_medecin", "Utilisateur", 80), new Field("traiter", "Traitée", 70, FieldKind.Check) { InEditor = false });
        }
    }
}
