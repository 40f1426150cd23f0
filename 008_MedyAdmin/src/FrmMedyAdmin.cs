/*
 * Runs the administration window: after a login wizard it builds a catalogue of sections and menu
 * entries, lists them in the left tree grid with a search box, and opens the matching settings
 * panel as a docked tab when an entry is clicked. The constructor prepares the grid, DPI ratio and
 * shared Program objects; Load runs the login steps, fills _sections and _menus, then runs any
 * pending macro; Shown posts the first grid fill. Typing restarts timerSearch, whose tick rebuilds
 * the grid. A click goes to activateTab for rights and supervisor checks, then to addToTab, which
 * keeps one tab per panel type in tabs until dockPanelAdmin_ContentRemoved drops it. Arguments
 * stored by macroPrepare drive macroExecute and are handed to every panel opened while they are
 * pending.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Data.Common;
using System.Drawing;
using System.IO;
using Transitions;
using System.Management;
using System.Diagnostics;

using RallaLin;
using RallaLin.database;
using RallaLin.library;
using RallaLin.query;
using RallaLin.UI;
using RallaLin.UI.help;
using RallaLin.UI.atcd;
using RallaLin.UI.compta;
using RallaLin.UI.consultation;
using RallaLin.UI.communication;
using RallaLin.UI.courrier;
using RallaLin.UI.courriers;
using RallaLin.UI.dmp;
using RallaLin.UI.formtech;
using RallaLin.UI.hprim;
using RallaLin.UI.INSi;
using RallaLin.UI.Interop;
using RallaLin.UI.licence;
using RallaLin.UI.misc;
using RallaLin.UI.ordo;
using RallaLin.UI.parametres;
using RallaLin.UI.patient;
using RallaLin.UI.questionnaire;
using RallaLin.UI.reference;
using RallaLin.UI.update;
using RallaLin.UI.user;
using RallaLin.UI.agenda;
using LanroBex.CDA;

using System.Xml.Serialization;
using Genius.Controls.TreeView;
using System.Security.AccessControl;
using System.Security.Principal;

namespace MedyAdmin
{
    public partial class FrmMedyAdmin : Form, IMedyAdminMainForm
    {
        /// <summary>
        /// Used by the designer as the window text; IsAlreadyRunning compares other processes' main
        /// window titles with this text.
        /// </summary>
        public const string MainFormTitle = "RallaLin - Administration";
        /// <summary>
        /// Arguments kept from macroPrepare until macroExecute clears them; while non-null,
        /// WizStarter receives them and every panel that addToTab opens or reshows gets
        /// macroExecute with them.
        /// </summary>
        private string[] _argMacroCommand;

        /// <summary>
        /// Open panels keyed by their type's Name, so each panel type has at most one tab; addToTab
        /// adds entries and dockPanelAdmin_ContentRemoved deletes them. It is created in Load, so
        /// it is null until the catalogue is built.
        /// </summary>
        public Dictionary<string, WeifenLuo.WinFormsUI.Docking.DockContent> tabs;
        /// <summary>
        /// Sections in display order; timerSearch_Tick lists them in this order when the filter is
        /// empty and looks one up by key when an entry matches.
        /// </summary>
        SectionItems _sections;
        /// <summary>
        /// Every menu entry in the order added; an entry is listed under the section whose key
        /// equals its section field.
        /// </summary>
        MenuItems _menus;
        /// <summary>
        /// Set once a supervisor login succeeds and never reset in this class, so that login is
        /// asked for at most once while the form is open.
        /// </summary>
        public bool superviseurConnected = false;

        /// <summary>
        /// Prepares the grid and shared program state before Load runs: DPI ratio, the single
        /// header column, the per-user data folder and the extension object that Load and the
        /// panels opened by addToTab use.
        /// </summary>
        public FrmMedyAdmin()
        {
            InitializeComponent();
            dockPanelAdmin.Theme = vS2015LightTheme1;
            using (var graphics = this.CreateGraphics())
            {
                // Ratio of horizontal DPI to the 96-DPI baseline: 96 gives 1.0, 144 gives 1.5. It
                // drives the node and header rescaling below and the section row height in
                // timerSearch_Tick.
                Program.ratioDPI = (graphics.DpiX / 96f);
            }

            // Hidden from startup; its click handler, button1_Click, runs only if the button is
            // made visible.
            btnNewHprimExplorer.Visible = false;

            // The designer's columns are replaced by one column keyed "menu"; its 280 width is
            // overwritten by pnlLeft_Resize, which Shown calls, with the grid width minus 25.
            GridItem.HeaderColonnes.Clear();
            using (var col = new GeniusTreeViewColonne())
            {
                col.Text = "Fonctionnalités";
                col.Alignment = StringAlignment.Near;
                col.Width = 280;
                col.Key = "menu";
                col.AllowClick = false;
                GridItem.HeaderColonnes.Add(col);
            }

            GridItem.Header.MainColumnIndex = 0;
            // Styles every header column, which at this point is only the column just added.
            foreach (GeniusTreeViewColonne c in GridItem.Header.Colonnes)
            {
                c.FontColonne = new System.Drawing.Font("Arial", 11, FontStyle.Bold);
                c.Font = new System.Drawing.Font("Arial", 11, FontStyle.Bold);
                c.ForeTextColor = Color.DimGray;
                c.ForeColor = Color.White;
            }

            // Heights go through MakeRatioDPI only when the ratio is not 1, so at 96 DPI the
            // designer values 42 and 30 stay as they are.
            if (Program.ratioDPI != 1.0f)
            {
                GridItem.DefaultNodeHeight = Program.MakeRatioDPI(GridItem.DefaultNodeHeight);
                GridItem.HeaderHeight = Program.MakeRatioDPI(GridItem.HeaderHeight);
            }
            // Per-user folder under the roaming application-data folder, ending in a backslash so
            // file names can be appended directly; it is created when absent.
            Program.AppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\RallaLin\\";
            if (!Directory.Exists(Program.AppDataFolder))
            {
                Directory.CreateDirectory(Program.AppDataFolder);
            }

            // Created and registered with the service provider here, before Load uses it for the
            // password step and the database calls.
            Program.medyExt = new MedyExt();
            ApplicationServiceProvider.MedyAdminMainForm = this;
        }

        /// <summary>
        /// Runs the login wizard and password step with the window hidden, builds the catalogue,
        /// and runs any pending macro; the form closes instead of showing when a login step fails.
        /// </summary>
        private void FrmMedyAdmin_Load(object sender, EventArgs e)
            {
            this.Hide();
            // The wizard receives the pending macro arguments; any result other than OK closes the
            // form, and the return keeps the rest of Load from running.
            WizStarter wiz = new WizStarter(_argMacroCommand); wiz.ShowDialog();
            if (wiz.DialogResult != DialogResult.OK)
            {
                this.Close(); return;
            }
            // The result decides how Load goes on: 0 closes the form, 1 or 2 reload the current
            // user and rebuild its group from the database, and any other value continues with the
            // user as already loaded.
            int loginResult = Program.medyExt.User_PasswordChange(Program.currentUser.code_medecin, false);
            switch (loginResult)
            {
                case 0: this.Close(); return;
                case 1: case 2:
                    {
                        Program.currentUser.loadFromDB();
                        // The group object is built on the root connection and filled from the
                        // group code of the user just reloaded, so the user reload has to come
                        // first.
                        Program.currentUserGroup = new GLB_GROUPE(Program.medyExt.RootCnx);
                        Program.currentUserGroup.loadFromDB(Program.currentUser.code_groupe);
                        break;
                    }
                default: break;
            }

            // The window is shown only once the wizard and password step have passed.
            this.Show();

            // Records whether the INS trace table exists on the root connection, as a flag held by
            // the service provider for other code.
            ApplicationServiceProvider.gTLSi_INSi = Program.medyExt.RootCnx.tableExists("INS_TRACE_PATIENT", null);

            // Catalogue built fresh on each Load. Each entry's first argument must equal a section
            // key for the entry to be listed, its second is the key activateTab switches on, and
            // its keywords string is what the finder searches; adding order is display order.
            _sections = new SectionItems();
            _menus = new MenuItems();
            tabs = new Dictionary<string, WeifenLuo.WinFormsUI.Docking.DockContent>();

            // 1  GENERAL

            _sections.Add(new MedyAdminSectionItem("general", "GÉNÉRAL", "Paramétrage général ", null));
                _menus.Add(new MedyAdminMenuItem("general", "user.prefGlobal", "Préférences globales", "Paramétrage global du logiciel.", "cryptage ft formulaire technique empreinte renouvellement mot de passe pwd password date sortie ged hospitalisé sexe config globale préférence preference signaletique signalétique isp iep glossaire semi-permanent semi permanent verrouillé empreintes formulaire technique clôture cloture automatique droit autorisation consultation", null, true));
                _menus.Add(new MedyAdminMenuItem("general", "user.prefLocal", "Préférences liées au poste", "Paramétrage local à la station de travail.", "perso poste options config local préférence preference traitement de texte staroffice openoffice winword word bullzip pdf ordonnance ordo scan scanner numérisation naps2 numrisation numeriser numériser", null, false));
                _menus.Add(new MedyAdminMenuItem("general", "licence.creditdossier", "Crédits de dossiers", "Obtenir des crédits de dossiers (accès Internet requis)", "licence credit crédit dossier", null, true));
                _menus.Add(new MedyAdminMenuItem("general", "network.proxy", "Paramètres réseau / proxy", "Cas d'un accès Internet sécurisé par un proxy", "dmp communication follow proxy internet net pac", null, true));

            // 2 UTILISATEURS
            _sections.Add(new MedyAdminSectionItem("user", "UTILISATEURS", "Gestion des authentifications, politique de sécurité", null));
                _menus.Add(new MedyAdminMenuItem("user", "user.groupe", "Liste des groupes d'utilisateurs", "Paramétrage de la liste des groupes d'utilisateurs.", "users médecin medecin groupes utilisateurs listes", null, true));
                _menus.Add(new MedyAdminMenuItem("user", "user.admin", "Administration des utilisateurs", "Administration de la liste des utilisateurs habilités à utiliser le logiciel RallaLin.", "autorisation sécurite sécurité interdiction user optam cas utilisateur administration listes", null, true));
                _menus.Add(new MedyAdminMenuItem("user", "user.remplacement", "Administration des remplaçants", "Administration de la liste des remplaçants habilités à utiliser le logiciel RallaLin.", "autorisation user utilisateur remplacement remplaçant remplacant administration listes", null, true));
                _menus.Add(new MedyAdminMenuItem("user", "user.email", "Email personnel", "Paramétrage personnel de l'envoi d'email.", "perso email mail courriel envoi envoyer mail", null, false));
                _menus.Add(new MedyAdminMenuItem("user", "user.lstRemplacement", "Programmation des remplacements", "Configurez le planning de vos remplacements", "perso utilisateur planning programmation remplacement titulaire remplacant remplaçant", null, true));
                _menus.Add(new MedyAdminMenuItem("user", "interop.comcanal", "Canaux de communication", "Paramétrage personnel des canaux de communication", "perso canal communication sms mail email agenda rendez-vous rappels medimail", null, false));


            // 3  ANTÉCÉDENT
            _sections.Add(new MedyAdminSectionItem("atcd", "ANTÉCÉDENT", "Personnalisation de la ", null));
                _menus.Add(new MedyAdminMenuItem("atcd", "atcd.classes", "Classes d'antécédents", "Permet d'organiser la saisie des antécédents.", "atcd classes antécédent cim10", null, true));
                _menus.Add(new MedyAdminMenuItem("atcd", "atcd.codageList", "Liste de codage rapide", "Permet de définir une liste de codage pour chaque item d'antécédent.", "atcd antécédent cim10 listes", null, true));
                _menus.Add(new MedyAdminMenuItem("atcd", "atcd.codageLoinc", "Liaison des antécédents au VSM", "Permet d'associer les antécédents à exporter pour le Volet de Synthèse Médicale.", "atcd antécédent loinc vsm", null, true));

            // 4- SESAM VITALE FSE
            _sections.Add(new MedyAdminSectionItem("fse", "SESAM-VITALE", "Sesam Vitale, Feuilles de Soins Electroniques", null));
                _menus.Add(new MedyAdminMenuItem("fse", "fse.option", "Options des Feuilles de Soins", "Modifier les options des Feuilles de Soins", "perso sesam vitale fse accident médecin traitant parcours de soins pds mt", null, false));
                _menus.Add(new MedyAdminMenuItem("fse", "fse.fsetype", "Feuilles de Soins Types", "Modifier les Feuilles de Soins Types", "perso sesam vitale fse accident médecin traitant parcours de soins pds mt feuille de soins type facture", null, false));

            // 5- COMPTA RECETTE
            _sections.Add(new MedyAdminSectionItem("compta", "COMPTABILITÉ RECETTE", "", null));
                _menus.Add(new MedyAdminMenuItem("compta", "compta.preferencesPerso", "Préférences personnelles", "Autorisations et autres paramètres.", "perso autorisation compta recette fse acl securite sécurité droit d'accès accès acces médecin medecin utilisateur groupe secretaire secrétaire", null, false));
                _menus.Add(new MedyAdminMenuItem("compta", "compta.facture", "Tableau des recettes", "Tableau récapitulatif des recettes.", "perso recette compta argent cheque chèque remise banque facture facturation actes tableau", null, false));
                _menus.Add(new MedyAdminMenuItem("compta", "compta.reglement", "Tableau des règlements", "Tableau récapitulatif des règlements.", "perso recette compta argent cheque chèque réglement reglement remise banque facture facturation actes tableau", null, false));
                _menus.Add(new MedyAdminMenuItem("compta", "compta.actesWizard", "Actes utilisés à ajouter", "Depuis l'historique des recettes", "assistant wizard cs compta recettes actes global commun listes ccam fse pyx", null, false));
                _menus.Add(new MedyAdminMenuItem("compta", "compta.actesPerso", "Mes actes types", "Liste des actes types personnels.", "perso cs compta recettes actes listes ccam fse pyx", null, false));
                _menus.Add(new MedyAdminMenuItem("compta", "compta.actesGlobal", "Actes types communs", "Liste des actes types, communs à tous les utilisateurs", "cs compta recettes actes global commun listes ccam fse pyx", null, true));
                _menus.Add(new MedyAdminMenuItem("compta", "compta.modesReglement", "Modes de règlement", "Liste des modes de règlement", "compta recettes cb euro paiement actes argent cheque chèque listes", null, true));
                _menus.Add(new MedyAdminMenuItem("compta", "compta.banques", "Banques", "Liste des banques", "compte compta recettes banques bank cb euro paiement actes argent cheque chèque listes", null, true));

                // The agenda section is added between the accounting entries and the prescription
                // section, so it is listed at that position with its two entries.
                _sections.Add(new MedyAdminSectionItem("agenda", "AGENDA", "Module agenda", null));
                _menus.Add(new MedyAdminMenuItem("agenda", "agenda.config", "Configurer les agendas", "Création/personnalisation des agendas", "agenda carnet de rendez-vous rdv listes", null, true));
                _menus.Add(new MedyAdminMenuItem("agenda", "agenda.rdvtemplate", "Rendez-vous types", "Paramétrage de modèles de rendez-vous types ", "agenda rdv rendez-vous rendez vous types listes", null, false));


            // 6- ORDONNANCE
            _sections.Add(new MedyAdminSectionItem("ordo", "ORDONNANCE", "Module ordonnance", null));
                _menus.Add(new MedyAdminMenuItem("ordo", "ordo.cfgUser", "Configuration personnelle", "Réglages personnels du module ordonnance et LAP", "perso ordo ordonnance lap config dalverex  user", null, false));
                _menus.Add(new MedyAdminMenuItem("ordo", "ordo.cfglap.global", "Configuration globale du LAP", "Configuration du Logiciel d'Aide à la Prescription", "ordo ordonnance lap config dalverex", null, true));
                _menus.Add(new MedyAdminMenuItem("ordo", "ordo.moments", "Moments de prise", "Liste des moments de prise", "ordo ordonnance lap moment", null, true));
                _menus.Add(new MedyAdminMenuItem("ordo", "ordo.freq", "Fréquences de prescription", "Liste des fréquences de prescription", "ordo ordonnance lap frequence", null, true));
                _menus.Add(new MedyAdminMenuItem("ordo", "ordo.configPerso", "Gestion des modèles d'ordonnances", "Paramétrage des modèles d'ordonnances.", "perso ordonnance ordo modeles modèles rtf word document", null, false));
                _menus.Add(new MedyAdminMenuItem("ordo", "ordo.patients.finder", "Recherche de patients/prescriptions", "Liste des patients", "perso ordo ordonnance lap recherche medicament", null, false));
                _menus.Add(new MedyAdminMenuItem("ordo", "ordo.groupe", "Ordonnances groupées", "Liste des ordonnances groupées", "perso ordo ordonnance groupe liasse", null, false));

            // 7- CONSULTATION
            _sections.Add(new MedyAdminSectionItem("consult", "CONSULTATION", "Préférences et autorisations", null));
                _menus.Add(new MedyAdminMenuItem("consult", "consult.preferencesPerso", "Préférences personnelles", "Autorisations et autres paramètres.", "perso consultation protection titres acl securite sécurité droit d'accès accès acces médecin medecin utilisateur groupe", null, false));
                _menus.Add(new MedyAdminMenuItem("consult", "consult.modePlan", "Vue arborescente", "Personnalisation de la vue arborescente dans le dossier patient.", "perso mode plan consultation titre font police", null, false));
                _menus.Add(new MedyAdminMenuItem("consult", "consult.typesConsult", "Consultations types", "Personnalisation de la liste des types de consultation.", "consultation types modeles modèles listes", null, true));

            // 10- PATIENTS
            _sections.Add(new MedyAdminSectionItem("patient", "PATIENTS", "Gestion des patients, Gestion des patients", null));
                _menus.Add(new MedyAdminMenuItem("patient", "patient.cfgUser", "Configuration personnelle", "Réglages personnels de la gestion des patients", "perso patient listes config  cfg user", null, false));
                _menus.Add(new MedyAdminMenuItem("patient", "patient.profildesortie", "Profils de sortie", "Paramétrage des profils de sortie.", "pdf patient profil de sortie profils de sortie impression", null, true));
                _menus.Add(new MedyAdminMenuItem("patient", "parametre.listepatient", "Liste de patients", "Paramétrage de l'affichage de liste des patients", "listes patient liste patients listes patients parametre paramètres parametrage paramètrage filtres", null, true));
                _menus.Add(new MedyAdminMenuItem("patient", "patient.fusion", "Fusion de deux patients", "Fusionner deux dossiers patients", "perso dossier patient fiches doublon fusionner", null, true));
                _menus.Add(new MedyAdminMenuItem("patient", "patient.fusion.corres", "Fusion de deux correspondants", "Fusionner deux dossiers correspondants", "perso dossier contact fiches correspondant doublon fusionner", null, true));

            // 11 Questionnaires & interviews
            _sections.Add(new MedyAdminSectionItem("quest", "QUESTIONNAIRES", "Configuration, exportation, traitements avancés", null));
                _menus.Add(new MedyAdminMenuItem("quest", "quest.configPerso", "Configuration personnelle", "Configuration de l'utilisation des questionnaires et interviews", "perso config admin questionnaire interview", null, false));
                _menus.Add(new MedyAdminMenuItem("quest", "quest.wizExport2", "Export interviews/patients", "Assistant d'export des interviews et de patients", "questionnaire interview extraction export excel statistiques patient", null, true));
                _menus.Add(new MedyAdminMenuItem("quest", "quest.wizPrint", "Impression questionnaire", "Assistant d'impression de la définition d'un questionnaire", "imprimer impression print questionnaire interview extraction", null, false));

            // 12 Formulaires techniques
            _sections.Add(new MedyAdminSectionItem("formtech", "FORMULAIRES TECHNIQUES", "", null));
                _menus.Add(new MedyAdminMenuItem("formtech", "formtech.configPerso", "Préférences personnelles", "Réglages personnels de l'utilisation des formulaires techniques.", "perso formulaire techniques formtech ft empreinte pdf personnel config réglages", null, false));
                _menus.Add(new MedyAdminMenuItem("formtech", "formtech.prefEmpreinte", "Prise d'empreintes FT automatiques", "Paramétrage de la tâche de prise des empreintes de FT.", "tâche tache poste options config local préférence preference pdf formulaire technique empreinte", null, true));

            // 13 Courriers & modèles
            _sections.Add(new MedyAdminSectionItem("courrier", "COURRIERS", "Courriers et modèles", null));
                _menus.Add(new MedyAdminMenuItem("courrier", "courrier.configPerso", "Préférences personnelles", "Réglages personnels de l'utilisation des courriers.", "perso courrier formulaire techniques formtech ft empreinte pdf config réglages", null, false));
                _menus.Add(new MedyAdminMenuItem("courrier", "courrier.modelescourrier", "Gestion des modèles de courriers", "Paramétrage des modèles de courriers.", "courrier modeles modèles rtf word document", null, true));
                _menus.Add(new MedyAdminMenuItem("courrier", "courrier.rgpd", "Mentions RGPD", "Paramétrage de mentions RGPD.", "courrier rgpd", null, true));
                _menus.Add(new MedyAdminMenuItem("courrier", "ged.OptionsGlobales", "GED - Options globales", "Paramétrage global du logiciel pour GED.", "ged tif tiff jpeg bmp png images medydraw draw ", null, true));
                _menus.Add(new MedyAdminMenuItem("courrier", "courrier.exportpieces", "COURRIER - Export des pièces", "Export des pièces de patients au format CSV", "courrier export txt ", null, true));

            // 13 Interopérabilité
            _sections.Add(new MedyAdminSectionItem("interop", "INTÉROPÉRABILITÉ", "Configuration des passerelles, accès DMP", null));
                _menus.Add(new MedyAdminMenuItem("interop", "interop.raccourcis", "Raccourcis", "Définition des raccourcis de lancement rapide.", "interop raccourcis url logiciels tiers programme chemin path shortcut", null, true));
                _menus.Add(new MedyAdminMenuItem("interop", "hprim.perso", "HPRIM, options personnelles", "Options personnelles de l'intégrateur HPRIM", "perso option personnelle hprim compresser compression retour ligne prn hpm ", null, true));
                _menus.Add(new MedyAdminMenuItem("interop", "hprim.option", "HPRIM, options globales", "Options globales de l'intégrateur HPRIM ", "option hprim parametre hpm global ", null, true));
                _menus.Add(new MedyAdminMenuItem("interop", "interop.dmp.globalconfig", "Options globales du module DMP", "Documents utiles à la coordination des soins", "dmp", null, true));
                _menus.Add(new MedyAdminMenuItem("interop", "interop.dmp.personnalsettings", "Options personnelles du module DMP", "Connexion secrète", "perso dmp connexion secrete", null, true));
                _menus.Add(new MedyAdminMenuItem("interop", "interop.passerelles", "Passerelles", "Paramétrage des passerelles et interfaces.", "interop mups passerelle gups interface", null, true));


            // 14  INS
            _sections.Add(new MedyAdminSectionItem("ins", "INS", "Identifiant National de Santé", null));
                _menus.Add(new MedyAdminMenuItem("ins", "ins.naturejustificatifs", "Nature des justificatifs", "Liste des natures des pièces justificatives.", "nature pièce justificatif justificative ins insi passeport permis de conduire", null, true));


            // 15 Reférences
            _sections.Add(new MedyAdminSectionItem("reference", "RÉFÉRENCES", "Tables de références", null));
                _menus.Add(new MedyAdminMenuItem("reference", "reference.typetel", "Types de téléphones", "Paramétrage des types de téléphones.", "listes tel telephone téléphone type portable email fax professionnel personnel domicile ", null, true));
                _menus.Add(new MedyAdminMenuItem("reference", "reference.champsperso", "Champs personnalisables", "Paramétrage des champs personnalisables.", "perso parametre parametrage champ personnalisable ", null, true));
                _menus.Add(new MedyAdminMenuItem("reference", "reference.categGED", "Catégories de GED", "Liste des catégories pour le Gestion Electronique de Documents (GED).", "listes reference référence ged document pdf jpeg parametre parametrage 20102015 ", null, true));
                _menus.Add(new MedyAdminMenuItem("reference", "reference.typesCollateraux", "Types de collatéraux", "Liste des types de collatéraux.", "reference référence signalétique signaletique collatéraux collateraux listes parametre parametrage  20102015 ", null, true));
                _menus.Add(new MedyAdminMenuItem("reference", "reference.civilites", "Liste des civilités", "Liste des civilités des patients et correspondants.", "dossier patient civilité civilite monsieur madame mademoiselle mr mme mlle appellation signaletique signalétique reference référence signalétique listes parametre parametrage  20102015 ", null, true));
                _menus.Add(new MedyAdminMenuItem("reference", "reference.fonctionsCorrespondants", "Fonctions de correspondants", "Liste des fonctions de correspondants.", "contact correspondant reference référence signalétique listes parametre parametrage  20102015 ", null, true));
                _menus.Add(new MedyAdminMenuItem("reference", "reference.professions", "Liste des professions", "Liste des professions des patients.", "patient profession signaletique signalétique reference référence signalétique listes parametre parametrage  20102015 ", null, true));
                _menus.Add(new MedyAdminMenuItem("reference", "reference.typesContrats", "Types de contrats", "Liste des types de contrats des patients.", "dossier patient contrat signaletique signalétique reference référence signalétique listes parametre parametrage  20102015 ", null, true));
                _menus.Add(new MedyAdminMenuItem("reference", "reference.villes", "Liste des villes", "Liste des villes des patients et correspondants.", "dossier patient ville city signaletique cp code postal signalétique reference référence signalétique listes parametre parametrage  20102015 ", null, true));
                _menus.Add(new MedyAdminMenuItem("reference", "reference.statutsDossiers", "Liste des statuts de dossiers", "Liste des statuts des patients.", "dossier patient statut signaletique signalétique reference référence signalétique listes parametre parametrage  20102015 ", null, true));

            // 16 Divers
            _sections.Add(new MedyAdminSectionItem("misc", "DIVERS", "Exportation, traitements avancés", null));
                _menus.Add(new MedyAdminMenuItem("misc", "misc.site", "Informations du site", "Déterminer les caractéristiques du site.", "site dmp nom numéro numero identification base", null, true));
                _menus.Add(new MedyAdminMenuItem("misc", "misc.configPerso", "Préférences personnelles", "Réglages personnels.", "perso pmsi ccam cim10 actes diagnostics dim personnel config reglages réglages vsm", null, false));
                _menus.Add(new MedyAdminMenuItem("misc", "misc.export", "Importations référentiels", "Divers traitements d'import", "importation exportation annuaire santé sante", null, true));
                _menus.Add(new MedyAdminMenuItem("misc", "misc.exportdos", "Exportations dossiers", "Exportation en mode texte", "exportation", null, true));
                _menus.Add(new MedyAdminMenuItem("misc", "misc.webupdate", "Mise à jour réseau local/en ligne", "Mise à jour en ligne ou dossier MAJ", "webupdate update installation maj mise à jour configuration", null, true));
                _menus.Add(new MedyAdminMenuItem("misc", "misc.listesites", "Liste des sites géographiques", "Liste des sites géographiques", "site sites", null, true));
                _menus.Add(new MedyAdminMenuItem("misc", "misc.maint", "Maintenance", "Opérations de maintenance/correction", "maintenance réparer reparer", null, true));

            // Runs only once the catalogue and the tabs dictionary exist, since addToTab needs the
            // dictionary; without pending arguments it returns at once.
            macroExecute();
        }

        private void FrmMedyAdmin_Shown(object sender, EventArgs e)
        {
            // The header column is sized first, then a tick with an empty filter fills the grid
            // with every section and all of its menus. Posted, as Windows Forms posts Shown: Mono
            // raises Shown inside the Show() of Load, before the catalogue is built.
            BeginInvoke((MethodInvoker)delegate
            {
                pnlLeft_Resize(null, null);
                timerSearch_Tick(null, null);
            });
        }

        /// <summary>
        /// Drops the closed panel's entry by its runtime type name, the same Name addToTab used as
        /// key, so opening the entry again creates a new panel instead of showing the removed one.
        /// </summary>
        private void dockPanelAdmin_ContentRemoved(object sender, WeifenLuo.WinFormsUI.Docking.DockContentEventArgs e)
        {
            if (tabs.ContainsKey(e.Content.GetType().Name))
            {
                tabs.Remove(e.Content.GetType().Name);
            }

        }


        private void dockPanelAdmin_ActiveDocumentChanged(object sender, EventArgs e)
        {

        }

        private void FrmMedyAdmin_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the database is attempted on every close, including the closes from Load;
            // any exception is swallowed so the form still finishes closing.
            try
            {
                Program.medyExt.CloseDataBase();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Turning the timer off and on restarts its 500 ms interval, so the grid is rebuilt once,
        /// half a second after the last keystroke; three letters typed quickly give a single
        /// rebuild.
        /// </summary>
        private void txtFinder_TextChanged(object sender, EventArgs e)
        {
            timerSearch.Enabled = false;
            timerSearch.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the whole grid from _sections and _menus; Shown also calls it directly. The
        /// timer is stopped first so one edit yields one rebuild, and BeginUpdate/EndUpdate bracket
        /// the rebuild.
        /// </summary>
        private void timerSearch_Tick(object sender, EventArgs e)
        {
            timerSearch.Enabled = false;
            GridItem.BeginUpdate();
            GridItem.Clear();
            // Empty filter: every section is listed, even one without entries, each followed by
            // its entries in _menus order, and all are expanded.
            if (txtFinder.Text.Length == 0)
            {
                foreach (MedyAdminSectionItem section in _sections)
                {
                    var ni = GridItem.Add(null, section);
                    // Section rows are 22 pixels scaled for DPI, shorter than the default height
                    // used by entry rows, which carry a title and a comment line.
                    ni.Height = Program.MakeRatioDPI(22);
                    foreach (MedyAdminMenuItem menuItem in _menus)
                    {
                        if (section.key == menuItem.section)
                        {
                            GridItem.Add(ni, menuItem);
                        }
                    }

                }
                GridItem.ExpandAll();
            }
            else
            {
                // Section nodes created so far, so a section is added once, at the point where its
                // first matching entry falls in _menus order; sections with no match are left out.
                Dictionary<string, INode> sectionsNode = new Dictionary<string, INode>();
                foreach (MedyAdminMenuItem menuItem in _menus)
                {
                    // Matching is lowercase on both sides: a hit is the filter anywhere in the
                    // keywords, or the filter followed by a space in the title. "moments" matches
                    // "Moments de prise" through "moments de"; "prise" fails on the title since
                    // nothing follows it and on the keywords too, so that entry is hidden.
                    if (menuItem.keywords.ToLower().Contains(txtFinder.Text.ToLower()) || menuItem.text.ToLower().Contains(txtFinder.Text.ToLower() + " "))
                    {
                        if (sectionsNode.ContainsKey(menuItem.section))
                        {
                            GridItem.Add(sectionsNode[menuItem.section], menuItem);
                        }
                        else
                        {
                            // The section is fetched from _sections by the entry's section key and
                            // added as a new top-level node.
                            var ni = GridItem.Add(null, _sections[menuItem.section]);
                            ni.Height = Program.MakeRatioDPI(22);
                            GridItem.Add(ni, menuItem);
                            sectionsNode.Add(menuItem.section, ni);
                        }
                    }
                }
                GridItem.ExpandAll();
                // When a non-empty filter yields no node, a line is appended to a log in the
                // Follow folder of the server directory, except on the two listed machine names;
                // the folder is created first if needed. Each such tick writes one tab-separated
                // line: date and time, MEDYADMIN, FINDER.FAILED and the filter text.
                if (!LibString.In(Environment.MachineName.ToLower(), "allevik", "dev8") && (GridItem.Nodes.Count == 0))
                {
                    Directory.CreateDirectory(Program.medyExt.gynClient.Chemins.ServerDir + "Follow");
                    // The file name carries year and month as six digits, so each month starts a
                    // new file.
                    File.AppendAllText(Program.medyExt.gynClient.Chemins.ServerDir + "Follow\\medyadmin_" + DateTime.Now.ToString("yyyyMM") + ".log", DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + "\tMEDYADMIN\tFINDER.FAILED\t" + (txtFinder.Text + "\t" + "\r\n"));
                }
            }
            GridItem.EndUpdate();
        }

        /// <summary>
        /// Keeps the only column as wide as the grid minus 25 pixels, so 310 gives 285; the
        /// go-image strip used by the mouse handlers is measured from this width. Nothing happens
        /// while the grid has no column.
        /// </summary>
        private void pnlLeft_Resize(object sender, EventArgs e)
        {
            if (GridItem.HeaderColonnes.Count > 0)
            {
                GridItem.HeaderColonnes[0].Width = GridItem.Width - 25;
            }
        }

        private void BtShowHide_Click(object sender, EventArgs e)
        {
            // Animates the panel width over 400 ms with ease-in and ease-out.
            var transition = new Transition(new TransitionType_EaseInEaseOut(400));
            // 310 is the expanded width, the same as the designer width of pnlLeft. Collapsing
            // shrinks the panel to the button's width. The button text records the state (the
            // width is scaled with the screen's DPI and font), and macroExecute reads it.
            if (BtShowHide.Text == "<<")
            {
                transition.add(pnlLeft, "Width", BtShowHide.Width);
                BtShowHide.Text = ">>";
            }
            else
            {
                transition.add(pnlLeft, "Width", 310);
                BtShowHide.Text = "<<";
            }
            transition.run();
        }

        #region GridItem events
        /// <summary>
        /// Section rows get an AliceBlue background over the whole node rectangle before the grid
        /// paints them; entry rows keep the default background.
        /// </summary>
        private void GridItem_OnBeforeNodePainting(GeniusTreeView sender, PaintNodeEventArgs e)
        {
            if (e.Node.Data is MedyAdminSectionItem)
            {
                e.Info.graphics.FillRectangle(new SolidBrush(Color.AliceBlue), e.Info.NodeRect);
            }
        }

        /// <summary>
        /// Draws the row text itself after the cell: a section as an upper-case 11-point bold title
        /// in BtShowHide's blue, an entry as a 9-point bold title with its comment in grey below
        /// and the go image at the right.
        /// </summary>
        private void GridItem_OnAfterCellPainting(GeniusTreeView Sender, PaintNodeEventArgs e)
        {
            if (e.Node.Data is MedyAdminSectionItem)
            {
                var g = e.Info.graphics;
                var title = ((e.Node.Data as MedyAdminSectionItem)).text.ToUpper();
                var font = new Font(e.Info.Font.Name, 11, FontStyle.Bold);
                var brush = new SolidBrush(BtShowHide.BackColor);
                g.DrawString(title, font, brush, e.Info.NodeRect.Left + 14, e.Info.NodeRect.Top + 3);
            }
            else if (e.Node.Data is MedyAdminMenuItem)
            {
                var g = e.Info.graphics;
                var title = ((e.Node.Data as MedyAdminMenuItem)).text;
                var font = new Font(e.Info.Font.Name, 9, FontStyle.Bold);
                var brush = Brushes.Black;
                g.DrawString(title, font, brush, e.Info.NodeRect.Left + 13, e.Info.NodeRect.Top + 1);

                int w2 = e.Info.NodeRect.Left + 13;
                int h2 = e.Info.NodeRect.Top + 16;
                // The comment area starts 16 pixels below the row top and is narrowed by the
                // indentation plus 45 pixels so it stops short of the go image; LineLimit leaves
                // out a last line that would be only partly visible.
                Rectangle rect2 = new Rectangle(w2, h2, e.Info.NodeRect.Width - GridItem.Indentation - 45, e.Info.NodeRect.Height);
                e.Info.graphics.DrawString((e.Node.Data as MedyAdminMenuItem).comment, new Font(e.Info.Font.Name, 9, FontStyle.Regular), Brushes.DimGray, rect2, new StringFormat(StringFormatFlags.LineLimit));

                // The go image is placed 10 pixels from the row's right edge and 12 below its top;
                // the mouse handlers use the same image width to find it.
                e.Info.graphics.DrawImage(MedyAdmin.Properties.Resources.go, e.Info.NodeRect.Right - global::MedyAdmin.Properties.Resources.go.Width - 10, e.Info.NodeRect.Top + 12);
            }
        }

        /// <summary>
        /// Shows the hand cursor over the strip at the right of the column where the go image lies:
        /// with the column at 285, any X beyond 265 minus the image width. Both click handlers use
        /// the same threshold.
        /// </summary>
        private void GridItem_OnCellMouseMove(GeniusTreeView Sender, NodeCellMouseEventArgs e)
        {
            if (e.Position.X > GridItem.HeaderColonnes[0].Width - 20 - (MedyAdmin.Properties.Resources.go.Width))
            {
                GridItem.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else
            {
                GridItem.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// A single click opens an entry only inside the go-image strip; no selection, a click left
        /// of the strip or a section row does nothing. The check is on exact type, so a subclass of
        /// MedyAdminMenuItem is not opened.
        /// </summary>
        private void GridItem_MouseClick(object sender, MouseEventArgs e)
        {
            if (GridItem.SelectedNode == null)
            {
                return;
            }
            if (e.X < GridItem.HeaderColonnes[0].Width - 20 - MedyAdmin.Properties.Resources.go.Width)
            {
                return;
            }

            if (GridItem.SelectedNode.Data.GetType() != typeof(MedyAdminMenuItem))
            {
                return;
            }
            activateTab(GridItem.SelectedNode.Data as MedyAdminMenuItem);
        }

        /// <summary>
        /// A double click on a section toggles it open or closed; on an entry it opens it only left
        /// of the go-image strip, leaving the strip to MouseClick. At X equal to the threshold both
        /// handlers open it, and addToTab then only shows the existing tab again.
        /// </summary>
        private void GridItem_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (GridItem.SelectedNode == null)
            {
                return;
            }
            if (GridItem.SelectedNode.Data.GetType() == typeof(MedyAdminSectionItem))
            {
                GridItem.ExpandCollapseNode(GridItem.SelectedNode);
                return;
            }
            else if (GridItem.SelectedNode.Data.GetType() == typeof(MedyAdminMenuItem))
            {
                if (e.X > GridItem.HeaderColonnes[0].Width - 20 - MedyAdmin.Properties.Resources.go.Width)
                {
                    return;
                }
                activateTab(GridItem.SelectedNode.Data as MedyAdminMenuItem);

            }
        }
        #endregion
        #region private methods
        /// <summary>
        /// Shows the tab registered under the given type name on Program.fMain; a name that is not
        /// registered is ignored. The name must be a type Name as stored by addToTab.
        /// </summary>
        public void onAfterClosingDockContent(string previousContent)
        {
            if(Program.fMain.tabs.ContainsKey(previousContent))
            {
                Program.fMain.tabs[previousContent].Show();
            }
        }
        /// <summary>
        /// Opens the panel for an entry: for the export entries it recomputes the supervisor
        /// requirement, asks for a supervisor login when needed, reconnects the database, then maps
        /// the entry key to a panel type for addToTab. A key with no case opens nothing.
        /// </summary>
        private void activateTab(MedyAdminMenuItem menuItem)
        {
            switch(menuItem.key)
            {
                // For the export entries the requirement is recomputed each time from the user's
                // PEUT_ITWEXPORT parameter: without the parameter, or with value 0, a supervisor
                // is needed; any other value lifts the requirement.
                case "quest.wizExport":
                    menuItem.superviseur = true;
                    // Test des droits de l'utilisateur en cours
                    var t2 = Param.Opt_Param_Medecin(Program.medyExt.RootCnx, Program.currentUser.code_medecin, "PEUT_ITWEXPORT");
                    if (t2 != null)
                    {
                        menuItem.superviseur = t2.valeur_num == 0;
                    }
                    break;
                case "quest.wizExport2":
                    menuItem.superviseur = true;
                    // Test des droits de l'utilisateur en cours
                    var t1 = Param.Opt_Param_Medecin(Program.medyExt.RootCnx, Program.currentUser.code_medecin, "PEUT_ITWEXPORT");
                    if (t1 != null)
                    {
                        menuItem.superviseur = t1.valeur_num == 0;
                    }
                    break;
            }
            // Skipped once a supervisor has connected while this form is open. Cancel aborts the
            // opening; any other dialog result marks the form as supervised.
            if (menuItem.superviseur && !superviseurConnected)
            {
                using (DlgLoginSuperviseur dlgLoginSuperviseur = new DlgLoginSuperviseur(Program.medyExt))
                {
                    if (dlgLoginSuperviseur.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }
                    superviseurConnected = true;
                }
            }

            // Runs before every panel is opened and after the rights checks, so a cancelled
            // supervisor login leads to no reconnect.
            Program.medyExt.reconnectToDatabase();
            switch (menuItem.key)
            {
                case "user.prefLocal":
                    addToTab(typeof(CfgCourrierLocal)); 
                    break;
                case "formtech.prefEmpreinte":
                    // Without administrator rights the program relaunches itself through the runas
                    // verb with the settings file path in UNC form, the current user id for
                    // automatic login and this action, so the new instance's macroExecute opens
                    // CfgEmpreinteAuto; this instance is then killed.
                    if (!new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator))
                    {
                        // ResolveToUNC runs while the start info is built, outside the try below,
                        // so an exception it throws for the path is not caught here.
                        ProcessStartInfo startInfo = new ProcessStartInfo()
                        {
                            Verb = "runas",
                            Arguments = "-inifile=" + ResolveToUNC(Program.medyExt.gynClient.ParamFileName) + " -autologin=" + Program.medyExt.userId + " -action=formtech.prefEmpreinte",
                            UseShellExecute = true,
                            FileName = Application.ExecutablePath
                        };
                        // If starting fails, as when the elevation prompt is refused, the
                        // exception is swallowed, nothing opens, and this instance keeps running
                        // because Kill is not reached.
                        try
                        {
                            Process.Start(startInfo);
                            Process.GetCurrentProcess().Kill();
                        }
                        catch (Exception)
                        {
                        }
                        break;
                    }
                    addToTab(typeof(CfgEmpreinteAuto)); 
                    break;

                case "licence.creditdossier":
                    addToTab(typeof(ContentCreditDossier)); 
                    break;
                case "misc.webupdate":
                    addToTab(typeof(CfgWebUpdate)); 
                    break;
                case "network.proxy":
                    addToTab(typeof(CfgProxy)); 
                    break;
                case "user.groupe":
                    addToTab(typeof(LstGroupes));
                    break;
                case "user.admin":
                    addToTab(typeof(LstUsersAdmin));
                    break;
                case "user.remplacement":
                    addToTab(typeof(LstRemplacantsAdmin)); 
                    break;
                case "user.email":
                    addToTab(typeof(CfgUserEmail)); 
                    break;
                case "user.prefGlobal": 
                    addToTab(typeof(CfgUserGlobal)); 
                    break;
                case "user.lstRemplacement": 
                    addToTab(typeof(LstRemplacement)); 
                    break;
                case "atcd.classes":
                    addToTab(typeof(LstAtcdClasses)); 
                    break;
                case "atcd.codageList":
                    addToTab(typeof(LstCodageShortList)); 
                    break;
                case "atcd.codageLoinc":
                    addToTab(typeof(LstCodageLoinc)); 
                    break;
                case "fse.option":
                    addToTab(typeof(CfgFSE)); 
                    break;
                case "fse.fsetype":
                    addToTab(typeof(LstFSETypePerso)); 
                    break;
                case "compta.preferencesPerso":
                    addToTab(typeof(CfgComptaPerso)); 
                    break;
                case "compta.actesPerso":
                    addToTab(typeof(LstComptaActesPerso)); 
                    break;
                case "compta.actesGlobal":
                    addToTab(typeof(LstComptaActesGlobal)); 
                    break;
                case "compta.actesWizard":
                    addToTab(typeof(WizComptaToActes)); 
                    break;
                case "compta.facture":
                    addToTab(typeof(ExpComptaFacture)); 
                    break;
                case "compta.reglement":
                    addToTab(typeof(ExpComptaReglement)); 
                    break;
                case "compta.noemi":
                    addToTab(typeof(ExpComptaNoemi));
                    break;
                case "compta.modesReglement":
                    addToTab(typeof(LstComptaModes)); 
                    break;
                case "compta.banques":
                    addToTab(typeof(LstComptaBanques)); 
                    break;
                case "agenda.config":
                    addToTab(typeof(ContentAdminAgenda)); 
                    break;
                case "interop.comcanal":
                    addToTab(typeof(LstComCanal)); 
                    break;
                case "agenda.rdvtemplate":
                    addToTab(typeof(LstAgendaRdvType));
                    break;

                case "consult.preferencesPerso":
                    addToTab(typeof(CfgConsultPerso)); 
                    break;
                case "consult.modePlan":
                    addToTab(typeof(CfgPlanPerso)); 
                    break;
                case "consult.typesConsult":
                    addToTab(typeof(LstConsultType)); 
                    break;
                case "ordo.cfgUser":
                    addToTab(typeof(CfgOrdoPerso)); 
                    break;
                case "ordo.cfglap.global":
                    addToTab(typeof(CfgLAPGlobal)); 
                    break;
                case "ordo.moments":
                    addToTab(typeof(LstOrdoMoment)); 
                        break;
                    case "ordo.freq":
                    addToTab(typeof(LstOrdoFrequence)); 
                    break;
                case "ordo.patients.finder":
                    addToTab(typeof(LstLAPPatientFinder));
                    break;
                case "ordo.configPerso":
                    addToTab(typeof(CfgOrdonnancePerso));
                    break;
                case "ordo.groupe":
                    addToTab(typeof(CfgOrdoGroupee));
                    break;

                case "interop.dmp.globalconfig":
                    addToTab(typeof(FrmDMPGlobalConfig)); 
                    break;
                
                case "interop.dmp.personnalsettings":
                    addToTab(typeof(FrmDMPPersonnalSettings)); 
                    break;
                
                case "interop.passerelles":
                    addToTab(typeof(LstPasserelles)); 
                    break;
                case "interop.raccourcis":
                    addToTab(typeof(LstRaccourcis)); 
                    break;

                case "ins.naturejustificatifs":
                    addToTab(typeof(LstInsNatureJustificatif)); 
                    break;

                    case "quest.wizExport":
                    addToTab(typeof(WizQuestToSheet)); 
                    break;
                case "quest.wizExport2":
                    // Purely administrative accounts are refused: a user value of -10 refuses
                    // directly, and a user value of 0 defers to the group, so a group at -10
                    // refuses too. A refusal shows a message and opens nothing.
                    if (Program.currentUser.peut_se_loguer == -10 || (Program.currentUser.peut_se_loguer == 0 && Program.currentUserGroup.peut_se_loguer == -10))
                    {
                        MessageBox.Show("Les comptes purement administratifs n'ont pas accès à cette fonction");
                        break;
                    }
                    addToTab(typeof(WizQuestToSheetPlus)); 
                    break;
                case "quest.configPerso":
                    addToTab(typeof(CfgQuestPerso));
                    break;
                case "quest.wizPrint":
                    addToTab(typeof(WizQuestPrint)); 
                    break;

                
                case "formtech.configPerso":
                    addToTab(typeof(CfgFormTechPerso));
                    break;



                case "misc.configPerso":
                    addToTab(typeof(CfgConfigPerso)); 
                    break;
                case "misc.site":
                    addToTab(typeof(FrmSiteAdmin)); 
                    break;
                case "misc.maint":
                    addToTab(typeof(FrmMaintenance)); 
                    break;
                case "misc.export":
                    addToTab(typeof(WizExport)); 
                    break;
                case "misc.exportdos":
                    // Same account check as for the interview export: a refused account gets a
                    // message and no export panel.
                    if (Program.currentUser.peut_se_loguer == -10 || (Program.currentUser.peut_se_loguer == 0 && Program.currentUserGroup.peut_se_loguer == -10))
                    {
                        MessageBox.Show("Les comptes purement administratifs n'ont pas accès à cette fonction");
                        break;
                    }
                    addToTab(typeof(FrmExportDossier)); 
                    break;
                case "misc.listesites":
                    addToTab(typeof(LstParamSites)); 
                    break;

                case "patient.cfgUser":
                    addToTab(typeof(CfgPatientPerso)); 
                    break;
                case "patient.profildesortie":
                    addToTab(typeof(ParProfilSortie)); 
                    break;
                case "parametre.listepatient":
                    addToTab(typeof(LstPatientTemplateListes));
                    break;

                case "patient.fusion":
                    addToTab(typeof(WizPatientFusion));
                    break;
                case "patient.fusion.corres":
                    addToTab(typeof(WizCorrespondantFusion));
                    break;

                case "courrier.modelescourrier":
                    addToTab(typeof(LstCourriers)); 
                    break;
                case "courrier.configPerso":
                    addToTab(typeof(CfgCourrierPerso)); break;
                case "ged.OptionsGlobales":
                    addToTab(typeof(CfgGEDGlobal));
                    break;
                case "courrier.rgpd":
                    addToTab(typeof(CfgCourrierRGPD));
                    break;
                case "courrier.exportpieces":
                    addToTab(typeof(WizExportPieces)); 
                    break;
                case "hprim.option":
                    addToTab(typeof(CfgHprim)); break;
                case "hprim.perso":
                    addToTab(typeof(CfgHPrimPerso)); break;

                case "reference.typetel":
                    addToTab(typeof(LstTypeTel)); 
                    break;
                case "reference.champsperso":
                    addToTab(typeof(ParamChampsPerso)); 
                    break;
                case "reference.categGED":
                    addToTab(typeof(LstRefCategGED)); 
                    break;
                case "reference.typesCollateraux":
                    addToTab(typeof(LstRefTypeCol)); 
                    break;
                case "reference.civilites":
                    addToTab(typeof(LstRefCivilites)); 
                    break;
                case "reference.fonctionsCorrespondants":
                    addToTab(typeof(LstRefFonction)); 
                    break;
                case "reference.professions":
                    addToTab(typeof(LstRefProfession)); 
                    break;
                case "reference.statutsDossiers":
                    addToTab(typeof(LstRefStatutDossier)); 
                    break;
                case "reference.villes":
                    addToTab(typeof(LstRefVilles)); 
                    break;
                case "reference.typesContrats":
                    addToTab(typeof(LstRefTypeContrat)); 
                    break;
            }
        }

        /// <summary>
        /// C'est quand même mieux comme ca.
        /// </summary>
        /// <param name="typeTab"></param>
        public void InterfaceAddTab(string typeTab)
        {
            // Lets other code open one of two panels by key; unlike activateTab it does no
            // supervisor check and no reconnect. Other keys show an error message, and any
            // exception while opening is swallowed.
            try {
                switch (typeTab)
                {
                    case "user.email":
                        addToTab(typeof(CfgUserEmail));
                        break;
                    case "interop.comcanal":
                        addToTab(typeof(LstComCanal));
                        break;
                    default:
                        MessageBox.Show("Fenêtre incinnue dans ce contexte (E964)");
                        break;
                }
            }
            catch {}
        }
        /// <summary>
        /// Opens or reshows the single tab for a panel type, keyed by type Name. A new panel is set
        /// up in a fixed order: extension object, initForm, docked as a document, pending macro,
        /// loadFromDB, loadScreen, then registration in tabs.
        /// </summary>
        private void addToTab(Type formType)
        {
            // check if tab exists
            if (tabs.ContainsKey(formType.Name))
            {
                // An existing tab is shown again; when macro arguments are pending they are run on
                // it and it is reloaded, as PanelAdmin if the cast succeeds, otherwise as
                // PanelAdmin2.
                tabs[formType.Name].Show();
                if (_argMacroCommand != null)
                {
                    PanelAdmin p1 = tabs[formType.Name] as PanelAdmin;
                    if(p1 != null)
                    {
                        p1.macroExecute(_argMacroCommand);
                        // si les macro modifient des paramètres, il faut tout rafraichir
                        p1.loadFromDB();
                        p1.loadScreen();
                    }
                    else
                    {
                        PanelAdmin2 p2 = tabs[formType.Name] as PanelAdmin2;
                        if (p2 != null)
                        {
                            p2.macroExecute(_argMacroCommand);
                            // si les macro modifient des paramètres, il faut tout rafraichir
                            p2.loadFromDB();
                            p2.loadScreen();
                        }
                    }
                }
                return;
            }

            // Only the direct base type is compared; other types take a branch only when named, as
            // the two accounting lists here and LstFSETypePerso below are. A type matching neither
            // branch opens nothing and is not registered.
            if (formType.BaseType == typeof(PanelAdmin) || formType == typeof(LstComptaActesPerso) || formType == typeof(LstComptaActesGlobal))
            {
                // Created by reflection, so the panel type needs a public parameterless
                // constructor.
                var newTab = (PanelAdmin)Activator.CreateInstance(formType);
                newTab.medyExt = Program.medyExt;
                newTab.initForm();
                newTab.Show(dockPanelAdmin, WeifenLuo.WinFormsUI.Docking.DockState.Document);

                // The macro runs after the panel is docked and before its first load from the
                // database.
                if (_argMacroCommand != null)
                {
                    newTab.macroExecute(_argMacroCommand);
                }
                newTab.loadFromDB();
                newTab.loadScreen();

                // Registered after loading, under the Name that dockPanelAdmin_ContentRemoved
                // removes; two panel types with the same Name in different namespaces would share
                // one slot.
                tabs.Add(formType.Name, newTab);
            }
            else if (formType.BaseType == typeof(PanelAdmin2) || formType == typeof(LstFSETypePerso))
            {
                // Same set-up sequence as the PanelAdmin branch, for the second panel base type.
                var newTab = (PanelAdmin2)Activator.CreateInstance(formType);
                newTab.medyExt = Program.medyExt;
                newTab.initForm();
                newTab.Show(dockPanelAdmin, WeifenLuo.WinFormsUI.Docking.DockState.Document);

                if (_argMacroCommand != null)
                {
                    newTab.macroExecute(_argMacroCommand);
                }
                newTab.loadFromDB();
                newTab.loadScreen();

                tabs.Add(formType.Name, newTab);
            }
        }
        #endregion

        /// <summary>
        /// Turns a rooted path on a drive mapped to a network share into the share path used for
        /// the elevated relaunch. UNC paths and paths on local drives come back unchanged, relative
        /// paths throw, and on a mapped drive the drive letter, such as "G:", is replaced by the
        /// share root from ResolveToRootUNC.
        /// </summary>
        private string ResolveToUNC(string path)
        {
            if (!Path.IsPathRooted(path))
                throw new ArgumentException(string.Format("The path '{0}' was not a rooted path and ResolveToUNC does not support relative paths.", path));

            if (path.StartsWith(@"\\"))
                return path;

            string rootUNC = ResolveToRootUNC(path);

            // A local drive's root is its letter plus separator, such as "C:\", which the path
            // starts with, so the path is returned as it is.
            if (path.StartsWith(rootUNC))
                return path;
            else
                return path.Replace(GetDriveLetter(path), rootUNC);
        }

        /// <summary>
        /// Retrieves the UNC for a given path if the root component of the specified path is a mapped network drive.
        /// Will retrieve the UNC for the root of a deeper path i.e. passing in "G:\subfolder\file.txt"
        /// will return "\\someserver\somerootfolder" if the letter "G" is mapped to "\\someserver\somerootfolder".
        /// </summary>
        /// <param name="path">The path to resolve to a root UNC.</param>
        /// <returns>If the path passed in is a drive letter path and the letter is mapped to a network path, the UNC is
        /// returned. If the root of the path is not a drive letter mapped to the network, or if the path is already a UNC
        /// path, the root of the path is simply returned. So passing in "C:\folder" will return "C:\" while passing in
        /// "\\someserver\someroot\folder" will result in "\\someserver\someroot\" being returned.</returns>
        /// <exception cref="System.ArgumentException">Thrown when a relative path is passed in.</exception>
        private string ResolveToRootUNC(string path)
        {
            if (!Path.IsPathRooted(path))
                throw new ArgumentException(string.Format("The path '{0}' was not a rooted path and ResolveToRootUNC does not support relative paths.", path));

            if (path.StartsWith(@"\\"))
            {
                return Directory.GetDirectoryRoot(path); //already UNC so just return it
            }

            // Get just the drive letter for WMI call
            string driveletter = GetDriveLetter(path);

            using (ManagementObject mo = new ManagementObject())
            {
                // WMI object for the logical disk named by letter and colon, such as "G:"; reading
                // its properties loads it from WMI, so a letter with no disk fails at that read.
                mo.Path = new ManagementPath(string.Format("Win32_LogicalDisk='{0}'", driveletter));

                // Get the data we need
                uint driveType = (uint)mo["DriveType"];
                // ProviderName holds the network path for a mapped drive; Convert.ToString turns a
                // missing value into an empty string.
                string networkRoot = Convert.ToString(mo["ProviderName"]);

                if (driveType == 4) //3 = local drive, 4 = network drive
                    return networkRoot;
                else
                    return driveletter + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// Checks if a given path's root is a drive letter mapped to a network share.
        /// </summary>
        /// <param name="path">The path to check. Can be a UNC path or a drive letter path.</param>
        /// <returns>True if the given path is a UNC path or a drive letter path whose drive letter is mapped to a network share,
        /// otherwise false.</returns>
        /// <exception cref="System.ArgumentException">Thrown when a relative path is passed in.</exception>
        private bool isNetworkDrive(string path)
        {
            // Same WMI lookup as ResolveToRootUNC, but it returns only whether the drive type is
            // the network type; a UNC path counts as network without any query.
            if (!Path.IsPathRooted(path))
                throw new ArgumentException(string.Format("The path '{0}' was not a rooted path and ResolveToRootUNC does not support relative paths.", path));

            if (path.StartsWith(@"\\"))
            {
                //already a UNC path so return true
                return true;
            }

            // Get just the drive letter for WMI call
            string driveletter = GetDriveLetter(path);

            using (ManagementObject mo = new ManagementObject())
            {
                mo.Path = new ManagementPath(string.Format("Win32_LogicalDisk='{0}'", driveletter));

                // Get the data we need
                uint driveType = (uint)mo["DriveType"];

                return driveType == 4; //3 = local drive, 4 = network drive
            }
        }

        /// <summary>
        /// Gets only the drive letter from a path i.e. passing in "Z:\somefolder\file.txt" returns "Z:"
        /// </summary>
        /// <param name="path">The path to retrieve the drive letter from. Must be a drive letter path.</param>
        /// <returns>The letter of the drive in the given path with a colon i.e. "Z:".</returns>
        /// <exception cref="System.ArgumentException">Thrown when a relative path or a UNC path is passed in.</exception>
        private string GetDriveLetter(string path)
        {
            if (!Path.IsPathRooted(path))
                throw new ArgumentException(string.Format("The path '{0}' was not a rooted path and GetDriveLetter does not support relative paths.", path));

            if (path.StartsWith(@"\\"))
                throw new ArgumentException("A UNC path was passed to GetDriveLetter");

            return Directory.GetDirectoryRoot(path).Replace(Path.DirectorySeparatorChar.ToString(), "");
        }
        #region macroPrepare
        /// <summary>
        /// Enregistre les paramètres d'exécution
        /// </summary>
        /// <param name="args"></param>
        public void macroPrepare(string[] args)
        {
            // Only stores the arguments; Load hands them to WizStarter and runs them at its end,
            // so this has to be called before the form loads for either to see them.
            _argMacroCommand = args;
        }
        /// <summary>
        /// Exécute l'action macro demandée (-action=xxxx), puis oublie les paramètres
        /// </summary>
        public void macroExecute()
        {
            // Returns when nothing is pending; when arguments are present without an action they
            // are still cleared at the end.
            if (_argMacroCommand == null) return;
            // menu=hide or menu=show is honoured only together with an action argument; each
            // clicks BtShowHide only when its text shows the other state, so asking for the
            // current state changes nothing.
            if (LibString.ArgHasParam(_argMacroCommand, "action", " -", "=")) // traitement macro action= *
            {
                // Les menus cachés ou affichés
                if (LibString.ArgValue(_argMacroCommand, "menu", "", " -", "=") == "hide")
                { if (BtShowHide.Text == "<<") BtShowHide_Click(null, null); }
                else if (LibString.ArgValue(_argMacroCommand, "menu", "", " -", "=") == "show")
                { if (BtShowHide.Text == ">>") BtShowHide_Click(null, null); }
                // Only these three actions open tabs and others are ignored; the accounting action
                // opens the settlements table and then the invoices table. Every tab opened here
                // receives the same arguments through addToTab, because they are cleared only
                // afterwards.
                switch (LibString.ArgValue(_argMacroCommand, "action", "", " -", "="))
                {
                    case "compta.ExpComptaFacture":
                        addToTab(typeof(ExpComptaReglement));
                        addToTab(typeof(ExpComptaFacture));
                        break;
                    case "user.prefLocal":
                        addToTab(typeof(CfgCourrierLocal));
                        break;
                    case "formtech.prefEmpreinte":
                        addToTab(typeof(CfgEmpreinteAuto));
                        break;
                }
            }
            // Cleared so panels the user opens later are not handed the arguments.
            _argMacroCommand = null;
        }
        #endregion
        /// <summary>
        /// Looks for another process with the same name whose main window title equals this form's
        /// text; the first found is brought to the front and true is returned. Processes whose
        /// title differs do not count.
        /// </summary>
        public bool IsAlreadyRunning()
        {
            Process currentInstance = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(currentInstance.ProcessName);
            foreach (Process process in processes)
            {
                if (process.Id != currentInstance.Id)
                {
                    if (process.MainWindowTitle == this.Text)
                    {
                        // ShowToFront is given the window title, not the process found.
                        NativeMethods.ShowToFront(this.Text);
                        return true;
                    }
                }
            }
            return false;
        }
        #region DEBUG/TEST
        /// <summary>
        /// Test handler that shows the LOINC code and short caption of a double-clicked item.
        /// </summary>
        public void debugLoincSelected(object sender, REF_LOINC loincItem)
        {
            MessageBox.Show("double-clic sur item : " + loincItem.codeloinc + " " + loincItem.shortcaption);
            return;

        }
        private void DebugJulien()
        {
            return;
        }
        private void debugGabriel()
        {
            // Test routine behind the DEBUG button: each sample archive in the list is read whole,
            // loaded as an XDM package, and its pertinence flag and alert status are shown with
            // its index and path; a last message ends the run. A missing file makes ReadAllBytes
            // throw.
            List<string> samples = new List<string>();
            samples.Add(@"C:\Tmp\IHE_XDM Exemple 01-01.ZIP");

            int idx = 0;
            foreach (string item in samples)
            {
                byte[] docdata = File.ReadAllBytes(item);
                IHE_XDM xdm = new IHE_XDM();
                xdm.LoadFromZipByte(docdata);
                idx++;
                MessageBox.Show(idx.ToString() + " : " + (xdm.MainMetadata.ContainPertinent ? "pertinent" : "normal") + "\r\nAlert Status:" + xdm.MainMetadata.AlertStatus.ToString() + "\r\n" + item);
            }
            MessageBox.Show("intégration ok");
            return;

        }
        #endregion
        /// <summary>
        /// BtDebug is hidden in the designer, so this runs only if the button is made visible.
        /// </summary>
        private void BtDebug_Click(object sender, EventArgs e)
        {
            debugGabriel();
            return;
        }

        private void FrmMedyAdmin_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 opens the program's help file at the fixed topic id used for this window.
            int context = 184;
            Help.ShowHelp(this, Const_Help_MedyAdmin.MedyAdminHelpFileName, HelpNavigator.TopicId, context.ToString());
        }

        private void BtFilterClear_Click(object sender, EventArgs e)
        {
            // Clearing the text raises TextChanged, so the full catalogue is listed again after
            // the timer's delay; focus returns to the box for a new search.
            this.txtFinder.Text = String.Empty;
            this.txtFinder.Focus();
        }
        /// <summary>
        /// Bound to the hidden "Update Canaux CHU" button. It first disables every channel of the
        /// SMS type with one update, then reads all channels of the MIMO type and, for those whose
        /// SMTP address contains the given fragment, sets SMTPInteropMSS, marks the record modified
        /// and saves it; other channels stay as they are.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Program.medyExt.RootCnx.ExecuteNonQuery(String.Format("update PAR_COMCANAL set isActif=0 where canal_type = {0}", (int)MediumType.SMS));
            var list = new List<PAR_COMCANAL>();
                using (var cmd = Program.medyExt.RootCnx.Factory.CreateCommand())
                {
                    cmd.Connection = Program.medyExt.RootCnx.gynCnx;
                    // The channel type goes in as a query parameter; the column map from
                    // fieldsList is handed to every row's constructor.
                    cmd.CommandText = "select * from PAR_COMCANAL where canal_type=@type_canal ";
                    cmd.Parameters.Add(Program.medyExt.RootCnx.CreateParameter("type_canal", (int)MediumType.MIMO));
                    using (var myDataReader = cmd.ExecuteReader())
                    {
                        var fieldsDico = GynDataUtil.fieldsList(myDataReader);
                        while (myDataReader.Read())
                        {
                            list.Add(new PAR_COMCANAL(Program.medyExt.RootCnx, myDataReader, fieldsDico));
                        }

                        myDataReader.Close();
                    }
                }
            foreach (var c in list)
            {
                // The address is lowercased before the test, and each matching channel is saved on
                // its own.
                if (c.email_smtp.ToLower().Contains("hopital.example"))
                {
                    c.SMTPInteropMSS = true;
                    c.recordState = RecordState.Modified;
                    c.updateToDB();
                }
            }
        }
    }
}
