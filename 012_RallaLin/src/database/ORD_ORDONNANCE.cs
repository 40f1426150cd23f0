/*
 * Maps one prescription in ORD_ORDONNANCE, tied to a patient and a medecin, with creation and
 * modification dates, text data and the ordo type it came from. Alongside the stored values it
 * carries patient context: breastfeeding, pregnancy, creatinine, weight, height, pharmacy and
 * e-prescription sub-type. This context is marked XmlIgnore, and several of these members are
 * public fields rather than properties. Constructors only forward to GynData.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace RallaLin.database
{
    /// <summary>
    /// Objet db mappant la table ORD_ORDONNANCE
    /// </summary>
    [GynTable("ORD_ORDONNANCE", "code_ordonnance", true)]
    public class ORD_ORDONNANCE : GynData, IGynData
    {
        public int code_ordonnance
        {
            get;
            set;
        }

        [GynField(0)]
        public int code_patient
        {
            get;
            set;
        }

        [GynField(0)]
        public int code_medecin
        {
            get;
            set;
        }

        public DateTime date_creation
        {
            get;
            set;
        }

        public DateTime date_modification
        {
            get;
            set;
        }

        public string donnees
        {
            get;
            set;
        }

        public int code_ordo_type
        {
            get;
            set;
        }

        /// <summary>
        /// This view_dci is an int, while ORD_LIGNE_ORDONNANCE has its own bool view_dci marked
        /// XmlIgnore. Nothing in this code links the two values.
        /// </summary>
        public int view_dci
        {
            get;
            set;
        }

        public string note
        {
            get;
            set;
        }

        public string info_bdm
        {
            get;
            set;
        }

        public string prescr_externe
        {
            get;
            set;
        }

        /// <summary>
        /// Connaissance des ventes obligatoire pour la vente des psychotropes
        /// </summary>
        [XmlIgnore]
        public DateTime date_interview;

        /// <summary>
        /// Connaissance de l'allaitement (4 : oui traitement; 3 : oui pas traitement; 2 : non; 1 : inconnu)
        /// </summary>
        [XmlIgnore]
        public int allaitement;

        /// <summary>
        /// Date de début d'allaitement
        /// </summary>
        [XmlIgnore]
        public DateTime? dateDebutAllaitement;

        /// <summary>
        /// Grossesse is a plain bool that defaults to false. An unset value therefore can't be told
        /// apart from a known "not pregnant", unlike poids and taille, which start at -1.
        /// </summary>
        [XmlIgnore]
        public bool grossesse;


        /// <summary>
        /// The micromol and mg creatinine values are separate properties. Nothing in this class
        /// converts between them or keeps them consistent, so each must be set by the caller.
        /// </summary>
        [XmlIgnore]
        public decimal creatinemie_micromol
        {
            get;
            set;
        }

        [XmlIgnore]
        public decimal creatinemie_mg
        {
            get;
            set;
        }

        [XmlIgnore]
        public int sa
        {
            get;
            set;
        }

        [XmlIgnore]
        public int eprescription_sous_type
        {
            get;
            set;
        }
        [XmlIgnore]
        public string pharmacie
        {
            get;
            set;
        }

        [XmlIgnore]
        public int ep_domicile
        {
            get;
            set;
        }

        /// <summary>
        /// Field initializers run before any constructor body, including the base constructor that
        /// may load data. Poids and taille therefore hold -1 until something assigns them, and a
        /// negative value means no measurement was set, distinct from a measured 0.
        /// </summary>
        [XmlIgnore]
        public decimal poids = -1;

        [XmlIgnore]
        public int taille = -1;

        public override string ToString()
        {
            return GetType().Name;
        }

        public ORD_ORDONNANCE()
        {
        }

        public ORD_ORDONNANCE(int pkID) : base(pkID)
        {
        }

        public ORD_ORDONNANCE(XElement item) : base(item)
        {
        }

        public ORD_ORDONNANCE(Connexion pCnx) : base(pCnx)
        {
        }

        public ORD_ORDONNANCE(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }

        public ORD_ORDONNANCE(DbDataReader reader) : base(reader)
        {
        }

        public ORD_ORDONNANCE(Connexion pCnx, DbDataReader reader) : base(pCnx, reader)
        {
        }

        public ORD_ORDONNANCE(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields)
        {
        }

        public ORD_ORDONNANCE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
    }
}
