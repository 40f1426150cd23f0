// The screens FrmMedyAdmin opens whose data the suite does not hold (no table, no parameter names
// them): bare, each with its title and its base (PanelAdmin for lists, PanelAdmin2 for settings,
// wizards and actions), so that its tab opens. The screens with data are in Screens/.

namespace RallaLin.UI.agenda
{
    /// <summary>
    /// The title passed to the base constructor becomes the window text, the tab text and the
    /// heading label. No addParams call is made, so the Enregistrer bar stays hidden, and
    /// loadFromDB and loadScreen find no parameter group and no list. The tab shows only its
    /// heading over an empty body.
    /// </summary>
    public class ContentAdminAgenda : PanelAdmin2 { public ContentAdminAgenda() : base("Configurer les agendas") { } }
    /// <summary>
    /// initList is never called, so list stays null: the tool bar keeps Visible false, and
    /// loadFromDB, loadScreen and the Ajouter, Supprimer and Enregistrer handlers each skip their
    /// work.
    /// </summary>
    public class LstAgendaRdvType : PanelAdmin { public LstAgendaRdvType() : base("Rendez-vous types") { } }
}

namespace RallaLin.UI.atcd
{
    /// <summary>
    /// Same bare list base as the other PanelAdmin screens here: no rows are read and no detail tab
    /// is built, since details stays empty.
    /// </summary>
    public class LstAtcdClasses : PanelAdmin { public LstAtcdClasses() : base("Classes d'antécédents") { } }
    public class LstCodageLoinc : PanelAdmin { public LstCodageLoinc() : base("Liaison des antécédents au VSM") { } }
    public class LstCodageShortList : PanelAdmin { public LstCodageShortList() : base("Liste de codage rapide") { } }
}

namespace RallaLin.UI.compta
{
    /// <summary>Acts types (personal or common): FrmMedyAdmin opens its two subclasses by name.</summary>
    public class LstComptaActes : PanelAdmin { public LstComptaActes() { } protected LstComptaActes(string title) : base(title) { } }
    /// <summary>FSE templates: FrmMedyAdmin opens its subclass by name.</summary>
    public class LstFSEType : PanelAdmin2 { public LstFSEType() { } protected LstFSEType(string title) : base(title) { } }
    /// <summary>
    /// paramGroups stays empty, so onSave would write nothing yet still report "Paramètres
    /// enregistrés."; the button is never shown, though, because only addParams makes pnlButtons
    /// visible.
    /// </summary>
    public class CfgComptaPerso : PanelAdmin2 { public CfgComptaPerso() : base("Préférences personnelles") { } }
    public class CfgFSE : PanelAdmin2 { public CfgFSE() : base("Options des Feuilles de Soins") { } }
    public class ExpComptaFacture : PanelAdmin2 { public ExpComptaFacture() : base("Tableau des recettes") { } }
    public class ExpComptaNoemi : PanelAdmin2 { public ExpComptaNoemi() : base("Retours NOEMIE") { } }
    public class ExpComptaReglement : PanelAdmin2 { public ExpComptaReglement() : base("Tableau des règlements") { } }
    /// <summary>
    /// Goes through the protected LstComptaActes(string) constructor, which passes the title on to
    /// PanelAdmin; the public parameterless LstComptaActes ends in PanelAdmin() and so in an empty
    /// title.
    /// </summary>
    public class LstComptaActesGlobal : LstComptaActes { public LstComptaActesGlobal() : base("Actes types communs") { } }
    public class LstComptaActesPerso : LstComptaActes { public LstComptaActesPerso() : base("Mes actes types") { } }
    public class LstComptaBanques : PanelAdmin { public LstComptaBanques() : base("Banques") { } }
    public class LstComptaModes : PanelAdmin { public LstComptaModes() : base("Modes de règlement") { } }
    /// <summary>
    /// Like the acts subclasses, reaches PanelAdmin2 through the protected LstFSEType constructor,
    /// so the title is set once, by the base.
    /// </summary>
    public class LstFSETypePerso : LstFSEType { public LstFSETypePerso() : base("Feuilles de Soins Types") { } }
    /// <summary>
    /// Wizard screens take the same PanelAdmin2 base; nothing is stacked in pnlBody, so its
    /// AutoScroll has nothing to scroll.
    /// </summary>
    public class WizComptaToActes : PanelAdmin2 { public WizComptaToActes() : base("Actes utilisés à ajouter") { } }
}

namespace RallaLin.UI.consultation
{
    public class CfgConsultPerso : PanelAdmin2 { public CfgConsultPerso() : base("Préférences personnelles") { } }
    public class LstConsultType : PanelAdmin { public LstConsultType() : base("Consultations types") { } }
}

namespace RallaLin.UI.courrier
{
    public class CfgCourrierPerso : PanelAdmin2 { public CfgCourrierPerso() : base("Préférences personnelles") { } }
    public class CfgCourrierRGPD : PanelAdmin2 { public CfgCourrierRGPD() : base("Mentions RGPD") { } }
    public class CfgGEDGlobal : PanelAdmin2 { public CfgGEDGlobal() : base("GED - Options globales") { } }
}

namespace RallaLin.UI.dmp
{
    public class FrmDMPPersonnalSettings : PanelAdmin2 { public FrmDMPPersonnalSettings() : base("Options personnelles du module DMP") { } }
}

namespace RallaLin.UI.formtech
{
    public class CfgFormTechPerso : PanelAdmin2 { public CfgFormTechPerso() : base("Préférences personnelles") { } }
}

namespace RallaLin.UI.hprim
{
    public class CfgHPrimPerso : PanelAdmin2 { public CfgHPrimPerso() : base("HPRIM, options personnelles") { } }
    public class CfgHprim : PanelAdmin2 { public CfgHprim() : base("HPRIM, options globales") { } }
}

namespace RallaLin.UI.misc
{
    public class CfgConfigPerso : PanelAdmin2 { public CfgConfigPerso() : base("Préférences personnelles") { } }
}

namespace RallaLin.UI.parametres
{
    public class CfgProxy : PanelAdmin2 { public CfgProxy() : base("Paramètres réseau / proxy") { } }
}

namespace RallaLin.UI.questionnaire
{
    public class CfgQuestPerso : PanelAdmin2 { public CfgQuestPerso() : base("Configuration personnelle") { } }
    public class WizQuestPrint : PanelAdmin2 { public WizQuestPrint() : base("Impression questionnaire") { } }
    public class WizQuestToSheet : PanelAdmin2 { public WizQuestToSheet() : base("Export interviews") { } }
    public class WizQuestToSheetPlus : PanelAdmin2 { public WizQuestToSheetPlus() : base("Export interviews/patients") { } }
}

namespace RallaLin.UI.user
{
    /// <summary>
    /// The status label at the bottom stays empty, since status is only called from onSave and its
    /// button is hidden.
    /// </summary>
    public class CfgCourrierLocal : PanelAdmin2 { public CfgCourrierLocal() : base("Préférences liées au poste") { } }
}
