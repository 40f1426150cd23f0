/*
 * Maps a row of GLB_MEDECIN, keyed by code_medecin, and computes the IsCPE, IsCPS, IsCPF and
 * EstMedecin flags from its columns. IsCPE, IsCPS and EstMedecin start from est_medecin. When that
 * value does not decide the result, they load the medecin's GLB_GROUPE through cnx and use the
 * group's est_medecin. Each caches its answer in a private nullable field on first read. Deletion
 * has two steps. allowToDeleteFromDB refuses while any of eleven tables holds rows for this
 * code_medecin. deleteFromDB removes or zeroes per-medecin settings and references before letting
 * GynData delete the row, with every statement on the caller's transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace RallaLin.database
{
    //---------------------------------------------------------
    [GynTable("GLB_MEDECIN", "code_medecin", true)]
    public class GLB_MEDECIN : GynData, IGynData
    {
        public System.Int32 code_medecin { get; set; }
        public System.String nom { get; set; }
        public System.String prenom { get; set; }
        public System.String titre { get; set; }
        public System.String titre_suite { get; set; }
        public System.String initiales { get; set; }
        /// <summary>
        /// code_groupe is the key IsCPE, IsCPS and EstMedecin use to load a GLB_GROUPE when
        /// est_medecin alone does not decide them.
        /// </summary>
        [GynField(0)]
        public System.Int32 code_groupe { get; set; }
        public System.String adresse { get; set; }
        public System.String code_postal { get; set; }
        public System.String ville { get; set; }
        public System.String telephone1 { get; set; }
        [GynField(0)]
        public System.Int32 type_tel1 { get; set; }
        public System.String telephone2 { get; set; }
        [GynField(0)]
        public System.Int32 type_tel2 { get; set; }
        public System.String telephone3 { get; set; }
        [GynField(0)]
        public System.Int32 type_tel3 { get; set; }
        public System.String telephone4 { get; set; }
        [GynField(0)]
        public System.Int32 type_tel4 { get; set; }
        public System.String e_mail { get; set; }
        public System.String mot_passe_medecin { get; set; }
        public System.String mot_passe_secretaire { get; set; }
        /// <summary>
        /// est_medecin drives the derived flags below. The values -1 and -9 are decided directly,
        /// while 0 defers to the group's est_medecin.
        /// </summary>
        public System.Int32 est_medecin { get; set; }
        public System.String connected { get; set; }
        public System.String dernier_responsable { get; set; }
        public System.Int32 inactif { get; set; }
        public System.String info_pers1 { get; set; }
        public System.String info_pers2 { get; set; }
        public System.String info_pers3 { get; set; }
        public System.String info_pers4 { get; set; }
        public System.String adeli { get; set; }
        public System.String ref_interface { get; set; }
        public System.String cps_empreinte { get; set; }
        public System.Int32 cps_numero { get; set; }
        public System.Int32 est_remplacant { get; set; }
        public System.String cps_empreinte2 { get; set; }
        public System.Int32 cps_mode_acs { get; set; }
        public System.Int32 cps_option_coordination { get; set; }
        public System.Int32 cps_cas { get; set; }
        public System.Int32 cps_usage { get; set; }
        public System.Int32 noemie_mode { get; set; }
        public System.Int32 noemie_banque { get; set; }
        public System.Int32 cps_situation { get; set; }
        [GynFieldDefaultValue(-1)]
        public System.Int32 peut_se_loguer { get; set; }
        public System.DateTime dernier_log { get; set; }
        public System.DateTime date_creation { get; set; }
        public System.String rpps { get; set; }
        public System.String psc_sub { get; set; }
        public System.String psc_refresh_token { get; set; }
        public System.String practice_setting { get; set; }
        public System.String profession { get; set; }
        public System.String categorie { get; set; }
        /// <summary>
        /// IsCPF is true only when est_formation is exactly -1; 0 or any other value gives false.
        /// </summary>
        public System.Int32 est_formation { get; set; }
        public System.DateTime date_fin_formation { get; set; }
        public System.String service { get; set; }
        public System.String situations_ps_idstructype { get; set; }
        public System.String situations_ps_idstruct { get; set; }
        public System.String situations_ps_idstructcle { get; set; }
        public System.String struct_sectactiv { get; set; }
        public System.String struct_raisonsociale { get; set; }
        /// <summary>
        /// infos_ps_idnatps feeds both flags. IsCPS needs it non-empty, and IsCPE is forced false
        /// when it is non-empty and contains no slash.
        /// </summary>
        public System.String infos_ps_idnatps { get; set; }
        public System.String code_profession { get; set; }
        public System.String spec_ord_rpps { get; set; }
        public System.String numero_am { get; set; }
        public System.String numero_am_cle { get; set; }
        public System.String code_specialite { get; set; }
        public System.Int32 num_situation { get; set; }
        public System.Int32 rang_situation { get; set; }
        public System.Int32 code_site { get; set; }
        public System.Int32 code_medecin_principal { get; set; }

        //******************
        private System.Nullable<bool> _isCPE;
        private System.Nullable<bool> _isCPS;
        private System.Nullable<bool> _isCPF;

        /// <summary>
        /// XmlIgnore keeps this computed property out of XmlSerializer output and input, so it is
        /// never written or read as a column value.
        /// </summary>
        [XmlIgnore]
        public bool IsCPE
        {
            get
            {
                // Computed once, so the group lookup below reaches the database only on the first
                // read.
                if (!_isCPE.HasValue)
                {
                    bool isCPS = false;
                    // For example, "AB" sets the local isCPS to true, "A/B" leaves it false, and
                    // null or "" also leave it false.
                    if (!string.IsNullOrEmpty(infos_ps_idnatps))
                    {
                        if (infos_ps_idnatps.IndexOf("/") < 0)
                            isCPS = true;
                    }
                    // The first pass uses est_medecin: -1 gives false, -9 gives true, 0 copies
                    // whether the group's est_medecin is 0, and any other value gives false.
                    if (est_medecin == -1)
                    {
                        _isCPE = false;
                    }
                    else if (est_medecin == -9)
                    {
                        _isCPE = true;
                    }
                    else if (est_medecin == 0)
                    {
                        // Uses the cnx held by this object. Unlike EstMedecin, nothing here
                        // catches an exception from the load, so it reaches the caller and leaves
                        // the cache unset.
                        GLB_GROUPE group = new GLB_GROUPE(cnx, code_groupe);
                        group.loadFromDB();
                        _isCPE = group.est_medecin == 0;
                    }
                    else
                    {
                        _isCPE = false;
                    }

                    // A slash-free, non-empty infos_ps_idnatps overrides the first pass. With
                    // est_medecin -9 and infos_ps_idnatps "AB", the first pass gives true, but
                    // isCPS is true, so IsCPE ends false.
                    _isCPE = _isCPE.Value && !isCPS;
                }

                return _isCPE.Value;
            }
        }

        /// <summary>
        /// Indique si le médecin es un CPS
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool IsCPS
        {
            get
            {
                if (!_isCPS.HasValue)
                {
                    // Order matters here. -9 is tested before the empty check, so -9 always gives
                    // false. For any other value, a null or empty infos_ps_idnatps gives false
                    // before est_medecin is looked at.
                    if (est_medecin == -9)
                    {
                        _isCPS = false;
                    }
                    else if (string.IsNullOrEmpty(infos_ps_idnatps))
                    {
                        _isCPS = false;
                    }
                    else if (est_medecin == -1)
                    {
                        _isCPS = true;
                    }
                    else if (est_medecin == 0)
                    {
                        // Suppose est_medecin is 0 and infos_ps_idnatps is non-empty. A group
                        // est_medecin of -1 then gives true, while a group value of 0 gives false.
                        GLB_GROUPE group = new GLB_GROUPE(cnx, code_groupe);
                        group.loadFromDB();
                        _isCPS = group.est_medecin == -1;
                    }
                    else
                    {
                        _isCPS = false;
                    }
                }

                return _isCPS.Value;
            }
        }


        [XmlIgnore]
        public bool IsCPF
        {
            // Not cached, unlike the flags above, so it always reflects the current est_formation.
            get { return est_formation == -1; }
        }


        /// <summary>
        /// _estMedecin caches EstMedecin the same way _isCPE and _isCPS cache their properties.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        private System.Nullable<bool> _estMedecin;
        [System.Xml.Serialization.XmlIgnore]
        public bool EstMedecin
        {
            get 
            {
                if (_estMedecin != null)
                {
                    return _estMedecin.Value;
                }

                // -9 and -1 decide the result directly. Every other value, 0 included, starts from
                // true and becomes false only if the group loads and its est_medecin is 0.
                switch (est_medecin)
                {
                    case -9:
                        _estMedecin = false;
                        break;
                    case -1:
                        _estMedecin = true;
                        break;
                    default:
                        _estMedecin = true;
                        // Any exception from the lookup is swallowed and leaves true. That value
                        // stays cached, so the lookup is not retried on later reads.
                        try
                        {
                            var group = new GLB_GROUPE(cnx, code_groupe);
                            // If loadFromDB(code_groupe) returns false, the result also stays
                            // true.
                            if (group.loadFromDB(code_groupe))
                                if (group.est_medecin == 0)
                                    _estMedecin = false;
                        }
                        catch (Exception)
                        {
                        }
                        break;
                }
                return _estMedecin.Value;
            }
        }


        /// <summary>
        /// pour le blindage
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A null nom or prenom concatenates as empty text. For example, nom "X" and prenom
            // null give "X ".
            return nom + " " + prenom;
        }
        //******* constructeurs ***************************************************
        public GLB_MEDECIN() : base() { }
        /// <summary>
        /// Each constructor forwards its arguments unchanged to the matching GynData constructor.
        /// </summary>
        public GLB_MEDECIN(int pkID) : base(pkID) { }
        public GLB_MEDECIN(System.Xml.Linq.XElement item) : base(item) { }
        public GLB_MEDECIN(Connexion pCnx) : base(pCnx) { }
        public GLB_MEDECIN(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
        public GLB_MEDECIN(DbDataReader reader) : base(reader) { }
        public GLB_MEDECIN(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) { }
        public GLB_MEDECIN(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }
        public GLB_MEDECIN(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
        //------------- fin des constructeurs ---------------------------------------

        public override bool allowToDeleteFromDB(DbTransaction transac)
        {
            // Each count runs in the caller's transaction. The first table holding a row for this
            // code_medecin returns false at once. For example, a medecin with consultations is
            // refused without the other ten tables being queried.
            int nbCon = cnx.LookUpNumeric(transac, string.Format("select count(*) from CON_CONSULTATION where code_medecin = {0}", code_medecin));
            if (nbCon > 0)
                return false;

            nbCon = cnx.LookUpNumeric(transac, string.Format("select count(*) from SYN_SYNTHESE where code_medecin = {0}", code_medecin));
            if (nbCon > 0)
                return false;

            nbCon = cnx.LookUpNumeric(transac, string.Format("select count(*) from QUE_INTERVIEW where code_medecin = {0}", code_medecin));
            if (nbCon > 0)
                return false;

            nbCon = cnx.LookUpNumeric(transac, string.Format("select count(*) from ORD_ORDONNANCE where code_medecin = {0}", code_medecin));
            if (nbCon > 0)
                return false;

            nbCon = cnx.LookUpNumeric(transac, string.Format("select count(*) from ANT_CLASSE where code_medecin = {0}", code_medecin));
            if (nbCon > 0)
                return false;

            nbCon = cnx.LookUpNumeric(transac, string.Format("select count(*) from ANT_TC_CLASSE_MEDECIN where code_medecin = {0}", code_medecin));
            if (nbCon > 0)
                return false;

            nbCon = cnx.LookUpNumeric(transac, string.Format("select count(*) from ANT_ANTECEDENT_PATIENT where code_medecin = {0}", code_medecin));
            if (nbCon > 0)
                return false;

            nbCon = cnx.LookUpNumeric(transac, string.Format("select count(*) from ANT_COMMENTAIRE_PATIENT where code_medecin = {0}", code_medecin));
            if (nbCon > 0)
                return false;

            nbCon = cnx.LookUpNumeric(transac, string.Format("select count(*) from ANT_ALLERGIE where code_medecin = {0}", code_medecin));
            if (nbCon > 0)
                return false;

            nbCon = cnx.LookUpNumeric(transac, string.Format("select count(*) from COU_COURRIER_GENERE where code_medecin = {0}", code_medecin));
            if (nbCon > 0)
                return false;

            nbCon = cnx.LookUpNumeric(transac, string.Format("select count(*) from ARC_ARCHIVE where code_medecin = {0}", code_medecin));
            if (nbCon > 0)
                return false;

            // Reached only when all eleven counts are 0.
            return true;
        }


        /// <summary>
        /// Nine tables of per-medecin settings lose their rows first. Then agenda ownership and the
        /// creation_user and modification_user references in WRK_AGENDA_RDV are set to 0. Only
        /// after that does base.deleteFromDB remove this row. Every statement is given the same
        /// transac.
        /// </summary>
        public override bool deleteFromDB(DbTransaction transac)
        {
            // les types d'ordonnancee
            cnx.ExecuteNonQuery(string.Format("delete from ORD_ORDO_TYPE where code_medecin = {0}", code_medecin), transac);
            // les Ligne d'ordonnance
            cnx.ExecuteNonQuery(string.Format("delete from ORD_LIGNE_TYPE where code_medecin = {0}", code_medecin), transac);
            // les listes personnelles
            cnx.ExecuteNonQuery(string.Format("delete from PAR_LISTE_PERSONNELLE where code_medecin = {0}", code_medecin), transac);
            // les params ecran
            cnx.ExecuteNonQuery(string.Format("delete from OPT_PARAM_ECRAN where code_medecin = {0}", code_medecin), transac);
            // les params
            cnx.ExecuteNonQuery(string.Format("delete from OPT_PARAM_MEDECIN where code_medecin = {0}", code_medecin), transac);
            // file attente
            cnx.ExecuteNonQuery(string.Format("delete from WRK_FILE_ATTENTE where code_medecin = {0}", code_medecin), transac);
            // les styles
            cnx.ExecuteNonQuery(string.Format("delete from OPT_STYLE where code_medecin = {0}", code_medecin), transac);
            // les filtre le concernant
            cnx.ExecuteNonQuery(string.Format("delete from PAR_FILTRE where code_medecin = {0}", code_medecin), transac);
            // les param de communication
            cnx.ExecuteNonQuery(string.Format("delete from PAR_COMCANAL where code_medecin = {0}", code_medecin), transac);

            // on met à zero les agendas dont il etait le propriétaire
            cnx.ExecuteNonQuery(string.Format("update PAR_AGENDA set code_medecin = 0 where code_medecin = {0}", code_medecin), transac);
            // on met à zero les creation_user dans les agendas dont il etait le printratieur
            cnx.ExecuteNonQuery(string.Format("update WRK_AGENDA_RDV set creation_user = 0 where creation_user = {0}", code_medecin), transac);
            // on met à zero les modification_user dans les agendas dont il etait le printratieur
            cnx.ExecuteNonQuery(string.Format("update WRK_AGENDA_RDV set modification_user = 0 where modification_user = {0}", code_medecin), transac);

            // The medecin row goes last, after the rows that reference its code_medecin are
            // deleted or zeroed.
            return base.deleteFromDB(transac);
        }
    }
}
