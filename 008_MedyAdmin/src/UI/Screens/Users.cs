// Users, groups, locums and communication channels (GLB_MEDECIN, GLB_GROUPE, JOURNAL_REMPLACANTS,
// PAR_LISTE_REMPLACEMENT, PAR_COMCANAL, PAR_COMCANAL_MEDECIN) and the global preferences.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Xml.Linq;
using RallaLin.database;
using RallaLin.query;

namespace RallaLin.UI.user
{
    /// <summary>
    /// Shared choice lists and the name check used by the user, locum and channel screens.
    /// </summary>
    internal static class Users
    {
        /// <summary>peut_se_loguer of a group: -1 may log in, -10 administration only (FrmMedyAdmin), 0 may not.</summary>
        public static readonly Choice[] GroupLogin = { new Choice(-1, "Oui"), new Choice(-10, "Administration seulement"), new Choice(0, "Non") };
        /// <summary>A user's own peut_se_loguer; 0 leaves it to his group (WizStarter).</summary>
        public static readonly Choice[] UserLogin = { new Choice(-1, "Oui"), new Choice(-10, "Administration seulement"), new Choice(0, "Selon le groupe") };
        /// <summary>est_medecin: -1 doctor, -9 not a doctor, 0 as his group says (GLB_MEDECIN.IsCPE).</summary>
        public static readonly Choice[] Medecin = { new Choice(-1, "Médecin"), new Choice(-9, "Non médecin"), new Choice(0, "Selon le groupe") };

        /// <summary>
        /// Inside this class, Medecin names the Choice[] field above, so the query class has to be
        /// reached as query.Medecin. Each group becomes a choice of its code and label.
        /// </summary>
        public static IEnumerable<Choice> Groupes(Connexion cnx) { return Field.Of(query.Medecin.groupes(cnx, null, true), g => g.code_groupe, g => g.lib_groupe); }
        /// <summary>
        /// The leading choice (0, "") lets a user have no site, stored as code 0.
        /// </summary>
        public static IEnumerable<Choice> Sites(Connexion cnx) { return new[] { new Choice(0, "") }.Concat(Field.Of(Param.listeSites(cnx, true), s => s.code_site, s => s.libelle)); }
        public static IEnumerable<Choice> Medecins(Connexion cnx, string none = null)
        {
            var all = Field.Of(query.Medecin.medecins(cnx, null, false, true), m => m.code_medecin, m => m.ToString());
            // With none left null, only users are listed. Otherwise a code-0 entry carrying that
            // text comes first: Medecins(cnx, "(tous)") gives (0, "(tous)") and then every user.
            return none == null ? all : new[] { new Choice(0, none) }.Concat(all);
        }

        /// <summary>
        /// Returns the message to show, or null when the row is valid, the same convention the
        /// Validate lambda of LstRemplacement follows. A name of only spaces is refused too.
        /// </summary>
        public static string Named(object row) { return string.IsNullOrWhiteSpace(((GLB_MEDECIN)row).nom) ? "Le nom est obligatoire." : null; }
    }

    public class LstGroupes : PanelAdmin
    {
        public LstGroupes() : base("Liste des groupes d'utilisateurs") { }
        public override void initForm()
        {
            // Outside Users, Medecin is the query class again. A new group starts with
            // peut_se_loguer -1, so it may log in. est_medecin is a plain checkbox for groups but
            // a three-way pick for users.
            initList(() => Medecin.groupes(cnx), () => new GLB_GROUPE(cnx) { peut_se_loguer = -1 },
                Field.Text("lib_groupe", "Libellé", 220), Field.Check("est_medecin", "Médecins"), Field.Check("est_remplacant", "Remplaçants"),
                Field.Pick("peut_se_loguer", "Connexion", 170, Users.GroupLogin), Field.Num("ordre", "Ordre"), Field.Check("inactif", "Inactif"));
        }
    }

    public class LstUsersAdmin : PanelAdmin
    {
        public LstUsersAdmin() : base("Administration des utilisateurs") { }
        public override void initForm()
        {
            // A new user starts with peut_se_loguer -1 and date_creation set to now. The group and
            // site lists are passed as functions, so the fields fetch them instead of this method
            // fetching them once. Validate is set on the list that initList returns.
            initList(() => Medecin.medecins(cnx), () => new GLB_MEDECIN(cnx) { peut_se_loguer = -1, date_creation = DateTime.Now },
                Field.Text("nom", "Nom", 140), Field.Text("prenom", "Prénom", 120), Field.Pick("code_groupe", "Groupe", 150, () => Users.Groupes(cnx)),
                Field.Pick("est_medecin", "Profil", 120, Users.Medecin), Field.Pick("peut_se_loguer", "Connexion", 170, Users.UserLogin),
                Field.Pwd("mot_passe_medecin", "Mot de passe"), Field.Text("titre", "Titre", 80).NoGrid(), Field.Text("initiales", "Initiales", 60).NoGrid(),
                Field.Text("rpps", "RPPS", 110).NoGrid(), Field.Text("adeli", "ADELI", 100).NoGrid(), Field.Text("e_mail", "E-mail", 180).NoGrid(),
                Field.Text("telephone1", "Téléphone", 110).NoGrid(), Field.Pick("code_site", "Site", 140, () => Users.Sites(cnx)).NoGrid(),
                Field.Check("est_remplacant", "Remplaçant"), Field.Check("inactif", "Inactif")).Validate = Users.Named;
        }
    }

    /// <summary>The locums (GLB_MEDECIN with est_remplacant), each change logged in JOURNAL_REMPLACANTS.</summary>
    public class LstRemplacantsAdmin : PanelAdmin
    {
        /// <summary>
        /// Holds the row objects whose password field was edited and whose change has not yet been
        /// logged.
        /// </summary>
        private readonly HashSet<object> passwordChanged = new HashSet<object>();

        public LstRemplacantsAdmin() : base("Administration des remplaçants") { }
        public override void initForm()
        {
            // Only locums with a positive code, a non-zero est_remplacant and no inactif flag are
            // loaded. Ticking Inactif therefore hides a locum from the next load.
            initList(() => Medecin.ListMedecins(cnx, "code_medecin>0 and est_remplacant<>0 and coalesce(inactif,0)=0"),
                () => new GLB_MEDECIN(cnx) { est_remplacant = -1, peut_se_loguer = -1, date_creation = DateTime.Now },
                Field.Text("nom", "Nom", 140), Field.Text("prenom", "Prénom", 120), Field.Pick("code_groupe", "Groupe", 150, () => Users.Groupes(cnx)),
                Field.Pick("peut_se_loguer", "Connexion", 170, Users.UserLogin), Field.Pwd("mot_passe_medecin", "Mot de passe"),
                Field.Text("rpps", "RPPS", 110), Field.Text("e_mail", "E-mail", 180).NoGrid(), Field.Check("inactif", "Inactif"));
            list.Validate = Users.Named;
            list.RowChanged += (row, f) => { if (f.Key == "mot_passe_medecin") passwordChanged.Add(row); };
            list.Save = row =>
            {
                var m = (GLB_MEDECIN)row;
                // This is read before saveToDB, so the journal reflects the row's state before it
                // was written.
                bool created = m.pkid == 0 || m.recordState == RecordState.Added;
                if (!m.saveToDB(null)) return false;
                // A failed save returns false and logs nothing. A creation logs (1,0,0,0). An edit
                // logs (0,1,x,0), where x is 1 only if the password was edited. Remove both tests
                // and clears that mark, and because && short-circuits it is not called on a
                // creation. The journal row is saved with no transaction.
                log(m, null, created ? 1 : 0, created ? 0 : 1, !created && passwordChanged.Remove(row) ? 1 : 0, 0);
                return true;
            };
            list.Delete = (row, tx) =>
            {
                var m = (GLB_MEDECIN)row;
                if (!m.allowToDeleteFromDB(tx))
                {
                    // The refusal is reported on the list's status line with the error flag, and
                    // nothing is deleted or logged.
                    list.Status("Suppression refusée : « " + m + " » a des données.", true);
                    return false;
                }
                // The journal row goes into the same transaction, before the delete, while m still
                // holds the locum's code.
                log(m, tx, 0, 0, 0, 1);
                return m.deleteFromDB(tx);
            };
        }

        /// <summary>One JOURNAL_REMPLACANTS row for what was done to the locum (flags -1).</summary>
        private void log(GLB_MEDECIN m, DbTransaction tx, int creation, int modification, int resetMdp, int suppression)
        {
            new JOURNAL_REMPLACANTS(cnx)
            {
                // The flags are negated, so 1 is stored as -1 and 0 stays 0. detail keeps the
                // locum's ToString() as bytes. The current admin, the machine name and the Windows
                // user are recorded with the time.
                code_user = userCode, code_remplacant = m.code_medecin, mode_creation = -creation, mode_modification = -modification,
                mode_reset_mdp = -resetMdp, mode_suppression = -suppression, detail = GynDataUtil.StringToBytes(m.ToString()),
                station = Environment.MachineName, user_windows = Environment.UserName, date_creation = DateTime.Now
            }.saveToDB(tx);
        }
    }

    /// <summary>The user's locum periods (PAR_LISTE_REMPLACEMENT); deleting marks est_supprime.</summary>
    public class LstRemplacement : PanelAdmin
    {
        public LstRemplacement() : base("Programmation des remplacements") { }
        public override void initForm()
        {
            // Only the current user's periods from today on are requested. Rows marked
            // est_supprime are then filtered out here. A new period belongs to userCode and starts
            // and ends today.
            initList(() => Param.listeRemplacements(cnx, userCode, DateTime.Today).Where(r => r.est_supprime == 0),
                () => new PAR_LISTE_REMPLACEMENT(cnx) { code_medecin = userCode, date_debut = DateTime.Today, date_fin = DateTime.Today },
                Field.Pick("code_remplacant", "Remplaçant", 200, () => Field.Of(Medecin.ListMedecins(cnx, "code_medecin>0 and est_remplacant<>0"), m => m.code_medecin, m => m.ToString())),
                Field.Date("date_debut", "Du"), Field.Date("date_fin", "Au"), Field.Text("commentaire", "Commentaire", 300));
            list.Validate = row =>
            {
                var r = (PAR_LISTE_REMPLACEMENT)row;
                if (r.code_remplacant <= 0) return "choisissez le remplaçant.";
                // Equal start and end dates pass, which makes a one-day period. Only an end before
                // the start is refused.
                return r.date_fin < r.date_debut ? "la fin précède le début." : null;
            };
            list.Delete = (row, tx) =>
            {
                var r = (PAR_LISTE_REMPLACEMENT)row;
                // Deleting saves the row with est_supprime = 1 instead of calling deleteFromDB,
                // and the loader's filter then hides it.
                r.est_supprime = 1;
                return r.saveToDB(tx);
            };
        }
    }

    /// <summary>
    /// The user's e-mail channel (PAR_COMCANAL of type EMail). Its settings live in the XML of data:
    /// they are rebuilt there before saving, the channel's own setters keeping them in memory only.
    /// </summary>
    public class CfgUserEmail : PanelAdmin2
    {
        private PAR_COMCANAL canal;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private AdminEditor editor;
        /// <summary>
        /// These are the element names written under &lt;data&gt;. libelle is left out because it
        /// is stored in the channel's own column.
        /// </summary>
        private static readonly string[] keys = { "nom", "adresse", "smtp", "smtplogin", "smtppassword", "smtpport", "usessl", "pop", "popport", "poplogin", "poppassword" };

        public CfgUserEmail() : base("Email personnel") { }
        public override void initForm()
        {
            section("Compte de messagerie");
            // The field keys match the keys of values, which loadFromDB fills and loadScreen
            // binds.
            editor = stack(new AdminEditor(Field.Bag(Field.Text("libelle", "Libellé", 200), Field.Text("nom", "Nom affiché", 200), Field.Text("adresse", "Adresse", 220),
                Field.Text("smtp", "Serveur SMTP", 200), Field.Num("smtpport", "Port SMTP"), Field.Check("usessl", "SSL"), Field.Text("smtplogin", "Identifiant SMTP", 160),
                Field.Pwd("smtppassword", "Mot de passe SMTP"), Field.Text("pop", "Serveur POP", 200), Field.Num("popport", "Port POP"),
                Field.Text("poplogin", "Identifiant POP", 160), Field.Pwd("poppassword", "Mot de passe POP"))));
            pnlButtons.Visible = true;
        }

        public override void loadFromDB()
        {
            // Among the user's e-mail channels, the first one he owns is taken. Without one, a new
            // active default channel is built in memory, and it is only written to the database by
            // onSave.
            canal = query.Interop.Canaux(cnx, userCode, new[] { ComCanalType_Enum.EMail }).FirstOrDefault(c => c.code_medecin == userCode)
                ?? new PAR_COMCANAL(cnx) { code_medecin = userCode, canal_type = ComCanalType_Enum.EMail, libelle = "Email personnel", isactif = -1, isdefault = -1 };
            values["libelle"] = canal.libelle;
            values["nom"] = canal.email_nom; values["adresse"] = canal.email_adresse; values["smtp"] = canal.email_smtp;
            values["smtplogin"] = canal.email_smtplogin; values["smtppassword"] = canal.email_smtppassword; values["smtpport"] = canal.email_smtpport;
            values["usessl"] = canal.email_useSSL; values["pop"] = canal.email_pop; values["popport"] = canal.email_popport;
            values["poplogin"] = canal.email_poplogin; values["poppassword"] = canal.email_poppassword;
        }

        /// <summary>
        /// Binds whatever loadFromDB put in values. onSave also needs loadFromDB to have set canal.
        /// </summary>
        public override void loadScreen() { editor.Bind(values); }

        protected override void onSave()
        {
            XElement root;
            // If data is missing or not valid XML, the exception is swallowed and a fresh <canal>
            // root is used. Otherwise any other elements already in the XML are kept.
            try { root = XElement.Parse(GynDataUtil.BytesToString(canal.data)); }
            catch (Exception) { root = new XElement("canal"); }
            XElement data = root.Element("data");
            if (data == null) root.Add(data = new XElement("data"));
            // Each key is set as a child of <data>. usessl is stored as the bool text "True" or
            // "False". Other values go through Convert.ToString, so a null becomes "". For
            // example, a port of 587 becomes "587".
            foreach (string k in keys) data.SetElementValue(k, k == "usessl" ? Field.IsOn(values[k]).ToString() : Convert.ToString(values[k]));
            canal.data = GynDataUtil.StringToBytes(root.ToString());
            canal.clearXML();
            canal.libelle = Convert.ToString(values["libelle"]);
            try
            {
                // A false return and a thrown exception are both reported with the error flag, and
                // both return before the success message.
                if (!canal.saveToDB(null)) { status("Enregistrement impossible : " + canal.lastError, true); return; }
            }
            catch (Exception ex) { status("Enregistrement impossible : " + ex.Message, true); return; }
            status("Compte enregistré.");
        }
    }

    /// <summary>Global preferences: the mnemonics of the repo that match the menu's keywords.</summary>
    public class CfgUserGlobal : PanelAdmin2
    {
        public CfgUserGlobal() : base("Préférences globales") { }
        public override void initForm()
        {
            // One group of global parameters: two checkboxes and a number, keyed by the names in
            // ParamNames.
            addParams("Signalétique des patients", true, Field.Check(common.ParamNames.OPT_GESTION_SEXE, "Gestion du sexe"),
                Field.Check(common.ParamNames.OPT_GESTION_ISP, "Gestion de l'ISP / IEP"), Field.Num(common.ParamNames.OPT_MODE_PROFESSION, "Mode de saisie de la profession", 200));
        }
    }
}

namespace RallaLin.UI.communication
{
    /// <summary>Communication channels (PAR_COMCANAL) and who may use each (PAR_COMCANAL_MEDECIN).</summary>
    public class LstComCanal : PanelAdmin
    {
        public LstComCanal() : base("Canaux de communication") { }

        /// <summary>One flag of PAR_COMCANAL_MEDECIN.permission: 1 visible, 100 reception, 200 sending, summed.</summary>
        private static Field Permission(string key, string title, int flag)
        {
            // Get reads one flag as (permission / flag) % 2. With permission 301 (1 + 100 + 200):
            // visible gives 301 % 2 = 1, reception gives 3 % 2 = 1, and sending gives 1 % 2 = 1.
            // With permission 101, sending gives 0.
            return new Field(key, title, 80, FieldKind.Check)
            {
                On = 1,
                Get = r => ((PAR_COMCANAL_MEDECIN)r).permission / flag % 2,
                Set = (r, v) =>
                {
                    var p = (PAR_COMCANAL_MEDECIN)r;
                    // permission changes only when the new state differs from the current flag, so
                    // setting the same value twice does not add it twice. For example, ticking
                    // Envoi on 1 gives 201, and unticking it gives back 1.
                    if (Field.IsOn(v) != (p.permission / flag % 2 == 1)) p.permission += Field.IsOn(v) ? flag : -flag;
                }
            };
        }

        public override void initForm()
        {
            // A new channel starts as an active e-mail channel. The owner pick offers code 0 as
            // "(tous)".
            initList(() => query.Interop.Canaux(cnx, 0, null), () => new PAR_COMCANAL(cnx) { canal_type = ComCanalType_Enum.EMail, isactif = -1 },
                Field.Text("libelle", "Libellé", 200), Field.Enum("canal_type", "Type", typeof(ComCanalType_Enum), 110),
                Field.Pick("code_medecin", "Propriétaire", 160, () => user.Users.Medecins(cnx, "(tous)")), Field.Check("isdefault", "Par défaut"), Field.Check("isactif", "Actif"));
            // Every PAR_COMCANAL_MEDECIN row is loaded, then matched to the selected channel by
            // code_canal == canal.pkid. A new row is tied to that pkid and gets permission 1,
            // visible only.
            addDetail("Utilisateurs", () => AdminDb.Select<PAR_COMCANAL_MEDECIN>(cnx, "PAR_COMCANAL_MEDECIN ORDER BY code_canal"),
                (canal, r) => ((PAR_COMCANAL_MEDECIN)r).code_canal == canal.pkid, canal => new PAR_COMCANAL_MEDECIN(cnx) { code_canal = canal.pkid, permission = 1 },
                Field.Pick("code_medecin", "Utilisateur", 200, () => user.Users.Medecins(cnx)), Permission("visible", "Visible", 1),
                Permission("lecture", "Réception", 100), Permission("envoi", "Envoi", 200));
        }
    }
}
