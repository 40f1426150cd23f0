using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace RallaLin.database
{
    /// <summary>
    /// Posologie d'une ligne d'ordonnance relatif à un medicament
    /// </summary>
    [GynTable("ORD_LIGNE_PRESCRIPTION", "code_ligne_prescription", true)]
    public class ORD_LIGNE_PRESCRIPTION : GynData, IGynData
    {
        /// <summary>
        /// Identifiant unique
        /// </summary>
        public int code_ligne_prescription
        {
            // Primary key named in the GynTable attribute.
            get;
            set;
        }

        /// <summary>
        /// Code de l'ordonnance
        /// </summary>
        [GynField(0)]
        public int code_ordonnance
        {
            get;
            set;
        }

        /// <summary>
        /// Code de la ligne
        /// </summary>
        [GynField(0)]
        public int code_ligne
        {
            get;
            set;
        }

        /// <summary>
        /// Id de la table GLB_LIB_MED
        /// </summary>
        public int id_route
        {
            // The name says route, but the value points into GLB_LIB_MED.
            get;
            set;
        }

        /// <summary>
        /// Date de mise en place du traitement
        /// </summary>
        public DateTime date_debut_trt
        {
            get;
            set;
        }

        /// <summary>
        /// Date de fin du traitement
        /// </summary>
        public DateTime date_fin_trt
        {
            get;
            set;
        }

        /// <summary>
        /// Code de l'unité de dosage
        /// </summary>
        public int unite_dosage_code
        {
            get;
            set;
        }

        /// <summary>
        /// numéro issu du référentiel dalverex // https://www.dalverex.fr/glossaire/dosage-unite-de-m-169.html
        /// </summary>
        public int unite_dosage_numero
        {
            get;
            set;
        }

        /// <summary>
        /// Libellé de l'unité de dosage
        /// </summary>
        public string unite_dosage_nom
        {
            get;
            set;
        }

        /// <summary>
        /// Marked GynField(0) like the foreign keys, unlike the other quantity fields.
        /// </summary>
        [GynField(0)]
        public int nb_conditionnement
        {
            get;
            set;
        }

        /// <summary>
        /// INFO
        /// Nom du conditionnement m: multiple, s:, ex: 1s
        /// </summary>
        public string conditionnement
        {
            get;
            set;
        }

        /// <summary>
        /// formule ex:5 le nombre de jour
        /// </summary>
        public int duree
        {
            // Works with unite_duree: a duree of 5 with a days unit means five days.
            get;
            set;
        }

        /// <summary>
        /// Unité de durée ex:P1 Jours
        /// <valuelist assemblyref="LanneVel" classname="RallaLin.database.ORD_UNITE_DUREE_TYPE" group="r" />
        /// </summary>
        public int unite_duree
        {
            get;
            set;
        }

        /// <summary>
        /// intervalle 13 eg: toutes les xx heures
        /// </summary>
        public int intervalle
        {
            // Works with unite_intervalle, for example every 8 hours.
            get;
            set;
        }

        /// <summary>
        /// Unité intervalle ex:P3 Heures
        /// <valuelist assemblyref="LanneVel" classname="RallaLin.database.ORD_UNITE_INTERVALLE" group="r" />
        /// </summary>
        public int unite_intervalle
        {
            get;
            set;
        }

        /// <summary>
        /// Type d'intervalle ex:P6 = renouvellement par periode fixe
        /// </summary>
        public int type_intervalle
        {
            get;
            set;
        }

        /// <summary>
        /// Date d'arrêt du traitement
        /// </summary>
        [GynField(0)]
        public DateTime date_arret_trt
        {
            // Marked GynField(0); DateTime cannot be null, so an unset stop date is a default
            // value.
            get;
            set;
        }

        public string motif_arret_trt
        {
            get;
            set;
        }

        /// <summary>
        /// Quantité total ( par conditionnement )
        /// </summary>
        public int nbunite
        {
            get;
            set;
        }

        public string motif
        {
            get;
            set;
        }

        public string posologie
        {
            get;
            set;
        }

        /// <summary>
        /// Display label of the dose unit, mapped from the stored unit name.
        /// </summary>
        [XmlIgnore]
        public string Presentation
        {
            get
            {
                // traduction dose unit
                string dosage = unite_dosage_nom ?? string.Empty;
                // A null unite_dosage_nom gives an empty label. The match ignores case, and an
                // unknown name is returned as stored.
                switch (dosage.ToUpper())
                {
                    case "DOSEUNIT_MCG":
                        dosage = "mic-g";
                        break;
                    case "DOSEUNIT_G":
                        dosage = "g";
                        break;
                    case "DOSEUNIT_MG":
                        dosage = "mg";
                        break;
                    case "DOSEUNIT_ML":
                        dosage = "ml";
                        break;
                    case "DOSEUNIT_MU":
                        dosage = "Mu";
                        break;
                    case "DOSEUNIT_KU":
                        dosage = "Ku";
                        break;
                    case "DOSEUNIT_U":
                        dosage = "unité(s)";
                        break;
                    case "DOSEUNIT_MMOL":
                        dosage = "Mmol";
                        break;
                    // Upper-cased key including the accented É, which only matches if ToUpper
                    // keeps that letter.
                    case "UNITÉ DE PRISE":
                        dosage = "unité";
                        break;
                    default:
                        break;
                }
                return dosage;
            }
        }

        public override string ToString()
        {
            return GetType().Name;
        }

        /// <summary>
        /// Overrides only to call the base; no field gets its own default here.
        /// </summary>
        protected override void InitDefaultValue()
        {
            base.InitDefaultValue();
        }

        public ORD_LIGNE_PRESCRIPTION()
        {
        }

        public ORD_LIGNE_PRESCRIPTION(Connexion pCnx) : base(pCnx)
        {
        }

        public ORD_LIGNE_PRESCRIPTION(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }

        public ORD_LIGNE_PRESCRIPTION(XElement item) : base(item)
        {
        }

    }
}
