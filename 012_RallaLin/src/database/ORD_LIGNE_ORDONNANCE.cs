using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace RallaLin.database
{
    /// <summary>
    /// Ligne d'ordonnance relatif à un medicament
    /// </summary>
    [GynTable("ORD_LIGNE_ORDONNANCE", "code_ligne", true)]
    public class ORD_LIGNE_ORDONNANCE : GynData, IGynData
    {
        /// <summary>
        /// Primary key named in the GynTable attribute.
        /// </summary>
        public int code_ligne
        {
            get;
            set;
        }

        [GynField(0)]
        public int code_ordonnance
        {
            get;
            set;
        }

        /// <summary>
        /// Sub-ordonnance this line belongs to, inside code_ordonnance.
        /// </summary>
        public int code_sous_ordonnance
        {
            get;
            set;
        }

        /// <summary>
        /// Print and display order of the line within its ordonnance.
        /// </summary>
        public int no_ordre
        {
            get;
            set;
        }

        /// <summary>
        /// Flags enum; isAld below tests one bit of it, so several flags can be set together.
        /// </summary>
        public ORD_LigneGenre_Enum genre
        {
            get;
            set;
        }

        /// <summary>
        /// Nom du médicamment de la ligne
        /// </summary>
        public String libelle
        {
            get;
            set;
        }

        /// <summary>
        /// Nom dci du médicamment de la ligne
        /// </summary>
        public String libelle_dci
        {
            get;
            set;
        }

        /// <summary>
        /// Code CIP ( 7 digits)
        /// </summary>
        public string code_cip
        {
            get;
            set;
        }

        /// <summary>
        /// Code cip 13 si le produit est issu de la BDM
        /// </summary>
        public string code_cip13
        {
            get;
            set;
        }

        /// <summary>
        /// Code CIS si le produit est issu de la BDM
        /// </summary>
        public int code_cis
        {
            get;
            set;
        }

        /// <summary>
        /// Code UCD si le produit est issu de la BDM
        /// </summary>
        public string code_ucd
        {
            get;
            set;
        }

        /// <summary>
        /// Code ATC si le produit est issu de la BDM
        /// </summary>
        public string code_atc
        {
            get;
            set;
        }

        /// <summary>
        /// Id du pack sélectionné dans la table MED_PACK de la BDM
        /// </summary>
        public int id_pack
        {
            get;
            set;
        }

        /// <summary>
        /// ID du produit
        /// ex: Dans la médication service id_produit est renseigné avec id_service
        /// </summary>
        public int id_produit
        {
            get; set;
        }

        /// <summary>
        /// Id de la LPPR si ligne LPPR
        /// </summary>
        public int id_lppr
        {
            get;
            set;
        }
        public int alerte_dopant
        {
            get;
            set;
        }
        public int alerte_prescr_restreinte
        {
            get;
            set;
        }
        public int alerte_vigilance
        {
            get;
            set;
        }
        /// <summary>
        /// Cost of the whole line, kept apart from the unit price in prix.
        /// </summary>
        public decimal cout_ligne
        {
            get;
            set;
        }
        public decimal prix
        {
            get;
            set;
        }
        /// <summary>
        /// Stored as text, not as a number.
        /// </summary>
        public string taux_remboursement
        {
            get;
            set;
        }
        public string posologie
        {
            get;
            set;
        }

        public int alerte_stupefiant
        {
            get;
            set;
        }

        public int id_dci
        {
            get;
            set;
        }

        /// <summary>
        /// Redondant par rapport au code générique + code pregnancy
        /// </summary>
        public string indicators
        {
            get;
            set;
        }
        /// <summary>
        /// Defaults to -1 in InitDefaultValue, so 0 is a real value and not "not yet set".
        /// </summary>
        public int flag_generic
        {
            get;
            set;
        }

        /// <summary>
        /// Indique si le médicament est un biosimilaire.  
        /// </summary>
        public bool bio_similaire
        {
            get;
            set;
        }

        /// <summary>
        /// Hors AMM ?  1 : oui , 0 : non
        /// </summary>
        public int hors_amm
        {
            get;
            set;
        }

        /// <summary>
        /// Non substituable
        /// </summary>
        public int non_substituable
        {
            get;
            set;
        }

        /// <summary>
        /// Motif de la non substituabilité
        /// </summary>
        public string non_substituable_motif
        {
            get;
            set;
        }

        /// <summary>
        /// Non remboursable
        /// </summary>
        public int non_remboursable
        {
            get;
            set;
        }

        /// <summary>
        /// Nombre de renouvellement
        /// </summary>
        public int nb_renouvellement
        {
            get;
            set;
        }

        /// <summary>
        /// type de la ligne
        /// 0 : prescription
        /// 1 : administratif
        /// 2 : professionnel
        /// </summary>
        public int type_ligne
        {
            get;
            set;
        }

        /// <summary>
        /// Ce médicament est-il un traitement de fond ?
        /// </summary>
        public int rtu
        {
            get;
            set;
        }

        /// <summary>
        /// Traitement Antibiotique
        /// </summary>
        public int trt_antibio
        {
            get;
            set;
        }


        /// <summary>
        /// Value 3 with ordre_prescription_multiple above 0 marks a child line of a variable
        /// multiple prescription.
        /// </summary>
        public int type_prescription_multiple 
        {
            get; 
            set;
        }
        public int ordre_prescription_multiple 
        {
            get;
            set;
        }
        public int securise 
        {
            get;
            set;
        }
        public int gestion_parite
        {
            get;
            set;
        }

        public string note
        {
            get;
            set;
        }

        /// <summary>
        /// Dosing schedules of this line, filled at runtime and not serialized to XML.
        /// </summary>
        [XmlIgnore]
        public List<ORD_LIGNE_PRESCRIPTION> Prescriptions
        {
            get;
            set;
        }

        [XmlIgnore]
        public string auteur
        {
            get;
            set;
        }

        [XmlIgnore]
        public string source
        {
            get;
            set;
        }

        [XmlIgnore]
        public DateTime date_creation
        {
            get;
            set;
        }

        [XmlIgnore]
        public DateTime date_debut_trt
        {
            get;
            set;
        }

        [XmlIgnore]
        public DateTime date_fin_trt
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable so that no stop date can be told apart from a set one, unlike the DateTime
        /// fields above.
        /// </summary>
        [XmlIgnore]
        public DateTime? date_arret_trt
        {
            get;
            set;
        }

        [XmlIgnore]
        public string motif_arret_trt
        {
            get;
            set;
        }

        /// <summary>
        /// True only when the TP_ALD bit is set in genre, whatever other flags are there.
        /// </summary>
        [XmlIgnore]
        public bool isAld
        {
            get
            {
                return ((genre & ORD_LigneGenre_Enum.TP_ALD) == ORD_LigneGenre_Enum.TP_ALD);
            }
        }

        [XmlIgnore]
        public bool ald_exonerant { get; set; }

        [XmlIgnore]
        public bool has_interaction { get; set; }

        /// <summary>
        /// Parent lines carry ordre_prescription_multiple 0 and are excluded here.
        /// </summary>
        [XmlIgnore]
        public bool isPrescriptionMultipleVariableChild
        {
            get
            {
                return type_prescription_multiple == 3 && ordre_prescription_multiple > 0;
            }
        }

        /// <summary>
        /// Voir dci plutôt que le nom du médicament en console
        /// </summary>
        [XmlIgnore]
        public bool view_dci { get; set; }

        public override string ToString()
        {
            return GetType().Name;
        }

        /// <summary>
        /// Calls the base first so the -1 default for flag_generic is not overwritten by the base
        /// reset.
        /// </summary>
        protected override void InitDefaultValue()
        {
            base.InitDefaultValue();
            flag_generic = -1;
        }
        public ORD_LIGNE_ORDONNANCE()
        {
        }

        public ORD_LIGNE_ORDONNANCE(int pkID) : base(pkID)
        {
        }

        public ORD_LIGNE_ORDONNANCE(XElement item) : base(item)
        {
        }

        public ORD_LIGNE_ORDONNANCE(Connexion pCnx) : base(pCnx)
        {
        }

        public ORD_LIGNE_ORDONNANCE(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }

        public ORD_LIGNE_ORDONNANCE(System.Data.Common.DbDataReader reader) : base(reader)
        {
        }

        public ORD_LIGNE_ORDONNANCE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader)
        {
        }

        public ORD_LIGNE_ORDONNANCE(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields)
        {
        }

        public ORD_LIGNE_ORDONNANCE(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
    }
}
