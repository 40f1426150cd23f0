// The 76 screens FrmMedyAdmin opens, one document tab each, in the namespaces its usings name.
// Bare here: each says its title and its base (PanelAdmin for lists, PanelAdmin2 for settings,
// wizards and actions); shared/MEDYADMIN_SCREENS.md says what data each one works on.

namespace RallaLin.UI.INSi
{
    public class LstInsNatureJustificatif : PanelAdmin { public LstInsNatureJustificatif() : base("Nature des justificatifs") { } }
}

namespace RallaLin.UI.Interop
{
    public class LstPasserelles : PanelAdmin { public LstPasserelles() : base("Passerelles") { } }
    public class LstRaccourcis : PanelAdmin { public LstRaccourcis() : base("Raccourcis") { } }
}

namespace RallaLin.UI.agenda
{
    public class ContentAdminAgenda : PanelAdmin2 { public ContentAdminAgenda() : base("Configurer les agendas") { } }
    public class LstAgendaRdvType : PanelAdmin { public LstAgendaRdvType() : base("Rendez-vous types") { } }
}

namespace RallaLin.UI.atcd
{
    public class LstAtcdClasses : PanelAdmin { public LstAtcdClasses() : base("Classes d'antécédents") { } }
    public class LstCodageLoinc : PanelAdmin { public LstCodageLoinc() : base("Liaison des antécédents au VSM") { } }
    public class LstCodageShortList : PanelAdmin { public LstCodageShortList() : base("Liste de codage rapide") { } }
}

namespace RallaLin.UI.communication
{
    public class LstComCanal : PanelAdmin { public LstComCanal() : base("Canaux de communication") { } }
}

namespace RallaLin.UI.compta
{
    /// <summary>Acts types (personal or common): FrmMedyAdmin opens its two subclasses by name.</summary>
    public class LstComptaActes : PanelAdmin { public LstComptaActes() { } protected LstComptaActes(string title) : base(title) { } }
    /// <summary>FSE templates: FrmMedyAdmin opens its subclass by name.</summary>
    public class LstFSEType : PanelAdmin2 { public LstFSEType() { } protected LstFSEType(string title) : base(title) { } }
    public class CfgComptaPerso : PanelAdmin2 { public CfgComptaPerso() : base("Préférences personnelles") { } }
    public class CfgFSE : PanelAdmin2 { public CfgFSE() : base("Options des Feuilles de Soins") { } }
    public class ExpComptaFacture : PanelAdmin2 { public ExpComptaFacture() : base("Tableau des recettes") { } }
    public class ExpComptaNoemi : PanelAdmin2 { public ExpComptaNoemi() : base("Retours NOEMIE") { } }
    public class ExpComptaReglement : PanelAdmin2 { public ExpComptaReglement() : base("Tableau des règlements") { } }
    public class LstComptaActesGlobal : LstComptaActes { public LstComptaActesGlobal() : base("Actes types communs") { } }
    public class LstComptaActesPerso : LstComptaActes { public LstComptaActesPerso() : base("Mes actes types") { } }
    public class LstComptaBanques : PanelAdmin { public LstComptaBanques() : base("Banques") { } }
    public class LstComptaModes : PanelAdmin { public LstComptaModes() : base("Modes de règlement") { } }
    public class LstFSETypePerso : LstFSEType { public LstFSETypePerso() : base("Feuilles de Soins Types") { } }
    public class WizComptaToActes : PanelAdmin2 { public WizComptaToActes() : base("Actes utilisés à ajouter") { } }
}

namespace RallaLin.UI.consultation
{
    public class CfgConsultPerso : PanelAdmin2 { public CfgConsultPerso() : base("Préférences personnelles") { } }
    public class CfgPlanPerso : PanelAdmin { public CfgPlanPerso() : base("Vue arborescente") { } }
    public class LstConsultType : PanelAdmin { public LstConsultType() : base("Consultations types") { } }
}

namespace RallaLin.UI.courrier
{
    public class CfgCourrierPerso : PanelAdmin2 { public CfgCourrierPerso() : base("Préférences personnelles") { } }
    public class CfgCourrierRGPD : PanelAdmin2 { public CfgCourrierRGPD() : base("Mentions RGPD") { } }
    public class CfgGEDGlobal : PanelAdmin2 { public CfgGEDGlobal() : base("GED - Options globales") { } }
    public class LstCourriers : PanelAdmin { public LstCourriers() : base("Gestion des modèles de courriers") { } }
}

namespace RallaLin.UI.courriers
{
    public class WizExportPieces : PanelAdmin2 { public WizExportPieces() : base("COURRIER - Export des pièces") { } }
}

namespace RallaLin.UI.dmp
{
    public class FrmDMPGlobalConfig : PanelAdmin { public FrmDMPGlobalConfig() : base("Options globales du module DMP") { } }
    public class FrmDMPPersonnalSettings : PanelAdmin2 { public FrmDMPPersonnalSettings() : base("Options personnelles du module DMP") { } }
}

namespace RallaLin.UI.formtech
{
    public class CfgEmpreinteAuto : PanelAdmin2 { public CfgEmpreinteAuto() : base("Prise d'empreintes FT automatiques") { } }
    public class CfgFormTechPerso : PanelAdmin2 { public CfgFormTechPerso() : base("Préférences personnelles") { } }
}

namespace RallaLin.UI.hprim
{
    public class CfgHPrimPerso : PanelAdmin2 { public CfgHPrimPerso() : base("HPRIM, options personnelles") { } }
    public class CfgHprim : PanelAdmin2 { public CfgHprim() : base("HPRIM, options globales") { } }
}

namespace RallaLin.UI.licence
{
    public class ContentCreditDossier : PanelAdmin2 { public ContentCreditDossier() : base("Crédits de dossiers") { } }
}

namespace RallaLin.UI.misc
{
    public class CfgConfigPerso : PanelAdmin2 { public CfgConfigPerso() : base("Préférences personnelles") { } }
    public class FrmExportDossier : PanelAdmin2 { public FrmExportDossier() : base("Exportations dossiers") { } }
    public class FrmMaintenance : PanelAdmin2 { public FrmMaintenance() : base("Maintenance") { } }
    public class FrmSiteAdmin : PanelAdmin2 { public FrmSiteAdmin() : base("Informations du site") { } }
    public class LstParamSites : PanelAdmin { public LstParamSites() : base("Liste des sites géographiques") { } }
    public class WizExport : PanelAdmin2 { public WizExport() : base("Importations référentiels") { } }
}

namespace RallaLin.UI.ordo
{
    public class CfgLAPGlobal : PanelAdmin2 { public CfgLAPGlobal() : base("Configuration globale du LAP") { } }
    public class CfgOrdoGroupee : PanelAdmin { public CfgOrdoGroupee() : base("Ordonnances groupées") { } }
    public class CfgOrdoPerso : PanelAdmin2 { public CfgOrdoPerso() : base("Configuration personnelle") { } }
    public class CfgOrdonnancePerso : PanelAdmin { public CfgOrdonnancePerso() : base("Gestion des modèles d'ordonnances") { } }
    public class LstLAPPatientFinder : PanelAdmin { public LstLAPPatientFinder() : base("Recherche de patients/prescriptions") { } }
    public class LstOrdoFrequence : PanelAdmin { public LstOrdoFrequence() : base("Fréquences de prescription") { } }
    public class LstOrdoMoment : PanelAdmin { public LstOrdoMoment() : base("Moments de prise") { } }
}

namespace RallaLin.UI.parametres
{
    public class CfgProxy : PanelAdmin2 { public CfgProxy() : base("Paramètres réseau / proxy") { } }
    public class LstPatientTemplateListes : PanelAdmin { public LstPatientTemplateListes() : base("Liste de patients") { } }
}

namespace RallaLin.UI.patient
{
    public class CfgPatientPerso : PanelAdmin2 { public CfgPatientPerso() : base("Configuration personnelle") { } }
    public class ParProfilSortie : PanelAdmin { public ParProfilSortie() : base("Profils de sortie") { } }
    public class WizCorrespondantFusion : PanelAdmin2 { public WizCorrespondantFusion() : base("Fusion de deux correspondants") { } }
    public class WizPatientFusion : PanelAdmin2 { public WizPatientFusion() : base("Fusion de deux patients") { } }
}

namespace RallaLin.UI.questionnaire
{
    public class CfgQuestPerso : PanelAdmin2 { public CfgQuestPerso() : base("Configuration personnelle") { } }
    public class WizQuestPrint : PanelAdmin2 { public WizQuestPrint() : base("Impression questionnaire") { } }
    public class WizQuestToSheet : PanelAdmin2 { public WizQuestToSheet() : base("Export interviews") { } }
    public class WizQuestToSheetPlus : PanelAdmin2 { public WizQuestToSheetPlus() : base("Export interviews/patients") { } }
}

namespace RallaLin.UI.reference
{
    public class LstRefCategGED : PanelAdmin { public LstRefCategGED() : base("Catégories de GED") { } }
    public class LstRefCivilites : PanelAdmin { public LstRefCivilites() : base("Liste des civilités") { } }
    public class LstRefFonction : PanelAdmin { public LstRefFonction() : base("Fonctions de correspondants") { } }
    public class LstRefProfession : PanelAdmin { public LstRefProfession() : base("Liste des professions") { } }
    public class LstRefStatutDossier : PanelAdmin { public LstRefStatutDossier() : base("Liste des statuts de dossiers") { } }
    public class LstRefTypeCol : PanelAdmin { public LstRefTypeCol() : base("Types de collatéraux") { } }
    public class LstRefTypeContrat : PanelAdmin { public LstRefTypeContrat() : base("Types de contrats") { } }
    public class LstRefVilles : PanelAdmin { public LstRefVilles() : base("Liste des villes") { } }
    public class LstTypeTel : PanelAdmin { public LstTypeTel() : base("Types de téléphones") { } }
    public class ParamChampsPerso : PanelAdmin2 { public ParamChampsPerso() : base("Champs personnalisables") { } }
}

namespace RallaLin.UI.update
{
    public class CfgWebUpdate : PanelAdmin2 { public CfgWebUpdate() : base("Mise à jour réseau local/en ligne") { } }
}

namespace RallaLin.UI.user
{
    public class CfgCourrierLocal : PanelAdmin2 { public CfgCourrierLocal() : base("Préférences liées au poste") { } }
    public class CfgUserEmail : PanelAdmin2 { public CfgUserEmail() : base("Email personnel") { } }
    public class CfgUserGlobal : PanelAdmin2 { public CfgUserGlobal() : base("Préférences globales") { } }
    public class LstGroupes : PanelAdmin { public LstGroupes() : base("Liste des groupes d'utilisateurs") { } }
    public class LstRemplacantsAdmin : PanelAdmin { public LstRemplacantsAdmin() : base("Administration des remplaçants") { } }
    public class LstRemplacement : PanelAdmin { public LstRemplacement() : base("Programmation des remplacements") { } }
    public class LstUsersAdmin : PanelAdmin { public LstUsersAdmin() : base("Administration des utilisateurs") { } }
}
