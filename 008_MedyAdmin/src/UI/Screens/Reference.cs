// Reference lists (REF_*, GED_CATEGORIE, PAR_SITE, PAR_DMP_TYPECODE, INS_NATURE_JUSTIFICATIF) and
// the labels of the free patient fields. The REF_* tables have no query method: they are read with
// their own SELECT, active rows only (inactif hides a row without deleting it), and each row's own
// allowToDeleteFromDB guards its deletion.
using System;
using System.Linq;
using LanroBex.INS;
using RallaLin.database;
using RallaLin.query;
using RallaLin.UI.common;

namespace RallaLin.UI.reference
{
    /// <summary>
    /// Holds the pieces every REF_* list below shares: the column set built by Fields and the query
    /// text built by Active.
    /// </summary>
    internal static class Ref
    {
        /// <summary>Label, order and inactive flag, the columns of every REF_* list.</summary>
        public static Field[] Fields(string lib, params Field[] more)
        {
            // Column order is the label first, then any extra columns in the order given, then
            // Ordre and Inactif last. For example, Fields("lib_civilite", sexe, type) gives
            // Libellé, Sexe, Type, Ordre, Inactif, with the label 260 wide.
            return new[] { Field.Text(lib, "Libellé", 260) }.Concat(more).Concat(new[] { Field.Num("ordre", "Ordre"), Field.Check("inactif", "Inactif") }).ToArray();
        }

        public static string Active(string table, string lib)
        {
            // The text starts at the table name with no SELECT, so it only fits the second
            // argument of AdminDb.Select, which is how every caller here uses it. coalesce counts
            // a null inactif as active. Rows with the same ordre fall back to label order. For
            // example, Active("REF_PROFESSION", "lib_profession") gives "REF_PROFESSION WHERE
            // coalesce(inactif,0) = 0 ORDER BY ordre, lib_profession". A row whose Inactif box is
            // ticked drops out the next time this loader runs.
            return table + " WHERE coalesce(inactif,0) = 0 ORDER BY ordre, " + lib;
        }
    }

    public class LstTypeTel : PanelAdmin
    {
        public LstTypeTel() : base("Types de téléphones") { }
        public override void initForm()
        {
            // initList takes the loader, a factory for a blank row bound to the same connection,
            // then the columns. The other REF_* screens repeat this shape with their own table and
            // label column.
            initList(() => AdminDb.Select<REF_TYPE_TELEPHONE>(cnx, Ref.Active("REF_TYPE_TELEPHONE", "lib_type_telephone")), () => new REF_TYPE_TELEPHONE(cnx), Ref.Fields("lib_type_telephone"));
        }
    }

    public class LstRefCategGED : PanelAdmin
    {
        public LstRefCategGED() : base("Catégories de GED") { }
        public override void initForm()
        {
            initList(() => AdminDb.Select<GED_CATEGORIE>(cnx, Ref.Active("GED_CATEGORIE", "lib_categorie")), () => new GED_CATEGORIE(cnx), Ref.Fields("lib_categorie"));
        }
    }

    public class LstRefTypeCol : PanelAdmin
    {
        public LstRefTypeCol() : base("Types de collatéraux") { }
        public override void initForm()
        {
            initList(() => AdminDb.Select<REF_TYPE_COLLATERAUX>(cnx, Ref.Active("REF_TYPE_COLLATERAUX", "libelle")), () => new REF_TYPE_COLLATERAUX(cnx), Ref.Fields("libelle"));
        }
    }

    public class LstRefCivilites : PanelAdmin
    {
        public LstRefCivilites() : base("Liste des civilités") { }
        public override void initForm()
        {
            // Civilities insert two columns between the label and Ordre: the sex as a pick of 1 or
            // 2, and a numeric type.
            initList(() => AdminDb.Select<REF_CIVILITE>(cnx, Ref.Active("REF_CIVILITE", "lib_civilite")), () => new REF_CIVILITE(cnx),
                Ref.Fields("lib_civilite", Field.Pick("code_sexe", "Sexe", 100, new Choice(1, "Masculin"), new Choice(2, "Féminin")), Field.Num("type_civilite", "Type")));
        }
    }

    public class LstRefFonction : PanelAdmin
    {
        public LstRefFonction() : base("Fonctions de correspondants") { }
        public override void initForm()
        {
            initList(() => AdminDb.Select<REF_COR_FONCTION>(cnx, Ref.Active("REF_COR_FONCTION", "lib_cor_fonction")), () => new REF_COR_FONCTION(cnx), Ref.Fields("lib_cor_fonction"));
        }
    }

    public class LstRefProfession : PanelAdmin
    {
        public LstRefProfession() : base("Liste des professions") { }
        public override void initForm()
        {
            initList(() => AdminDb.Select<REF_PROFESSION>(cnx, Ref.Active("REF_PROFESSION", "lib_profession")), () => new REF_PROFESSION(cnx), Ref.Fields("lib_profession"));
        }
    }

    public class LstRefTypeContrat : PanelAdmin
    {
        public LstRefTypeContrat() : base("Types de contrats") { }
        public override void initForm()
        {
            initList(() => AdminDb.Select<REF_TYPE_CONTRAT>(cnx, Ref.Active("REF_TYPE_CONTRAT", "lib_type_contrat")), () => new REF_TYPE_CONTRAT(cnx), Ref.Fields("lib_type_contrat"));
        }
    }

    public class LstRefVilles : PanelAdmin
    {
        public LstRefVilles() : base("Liste des villes") { }
        public override void initForm()
        {
            // Towns neither go through Ref.Active nor Ref.Fields. There is no inactif filter, so
            // every row shows. The only columns are postal code and town, sorted by town and then
            // postal code.
            initList(() => AdminDb.Select<REF_VILLE>(cnx, "REF_VILLE ORDER BY ville, code_postal"), () => new REF_VILLE(cnx),
                Field.Text("code_postal", "Code postal", 90), Field.Text("ville", "Ville", 260));
        }
    }

    public class LstRefStatutDossier : PanelAdmin
    {
        public LstRefStatutDossier() : base("Liste des statuts de dossiers") { }
        public override void initForm()
        {
            initList(() => AdminDb.Select<REF_STATUTDOS>(cnx, Ref.Active("REF_STATUTDOS", "lib_statut")), () => new REF_STATUTDOS(cnx), Ref.Fields("lib_statut"));
        }
    }

    /// <summary>Labels of the free fields champ0…champ9 of the patient file (global parameters).</summary>
    public class ParamChampsPerso : PanelAdmin2
    {
        public ParamChampsPerso() : base("Champs personnalisables") { }
        public override void initForm()
        {
            // Range(0, 10) yields the indexes 0 to 9, so the parameters are CHAMP_LIBRE_0 through
            // CHAMP_LIBRE_9, each labelled "Champ n".
            addParams("Libellés des champs libres du dossier patient", true,
                Enumerable.Range(0, 10).Select(i => Field.Text("CHAMP_LIBRE_" + i, "Champ " + i, 220)).ToArray());
        }
    }
}

namespace RallaLin.UI.INSi
{
    public class LstInsNatureJustificatif : PanelAdmin
    {
        public LstInsNatureJustificatif() : base("Nature des justificatifs") { }
        public override void initForm()
        {
            // This list is sorted by label only, with no inactif filter. The trust level is edited
            // through the INS_TrustLevel enum, and cpt_usage is shown as a Label field next to it.
            initList(() => AdminDb.Select<INS_NATURE_JUSTIFICATIF>(cnx, "INS_NATURE_JUSTIFICATIF ORDER BY libelle"), () => new INS_NATURE_JUSTIFICATIF(cnx),
                Field.Text("libelle", "Libellé", 260), Field.Enum("trust_level", "Niveau de confiance", typeof(INS_TrustLevel)), Field.Label("cpt_usage", "Utilisations", 80));
        }
    }
}

namespace RallaLin.UI.misc
{
    public class LstParamSites : PanelAdmin
    {
        public LstParamSites() : base("Liste des sites géographiques") { }
        public override void initForm()
        {
            // Sites come from Param.listeSites instead of a SELECT written here. The label, order
            // and inactive columns are spelled out the same way Ref.Fields would build them.
            initList(() => Param.listeSites(cnx), () => new PAR_SITE(cnx), Field.Text("libelle", "Libellé", 260), Field.Num("ordre", "Ordre"), Field.Check("inactif", "Inactif"));
        }
    }
}

namespace RallaLin.UI.dmp
{
    /// <summary>DMP type codes and the masking each one gets.</summary>
    public class FrmDMPGlobalConfig : PanelAdmin
    {
        public FrmDMPGlobalConfig() : base("Options globales du module DMP") { }
        public override void initForm()
        {
            // Rows are sorted by class code, then type code. The three checkboxes set, for each
            // pair, whether documents are masked from health professionals, the patient or legal
            // representatives.
            initList(() => AdminDb.Select<PAR_DMP_TYPECODE>(cnx, "PAR_DMP_TYPECODE ORDER BY classcode, typecode"), () => new PAR_DMP_TYPECODE(cnx),
                Field.Text("classcode", "Classe", 120), Field.Text("typecode", "Type", 120), Field.Check("masque_ps", "Masqué aux PS"),
                Field.Check("invisible_patient", "Invisible au patient"), Field.Check("invisible_representantslegaux", "Invisible aux représentants légaux"));
        }
    }
}
