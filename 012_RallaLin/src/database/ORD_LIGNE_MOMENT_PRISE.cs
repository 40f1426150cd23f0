/*
 * Holds one dose-timing row of a prescription line, with quantity, unit, moment, time and note,
 * linked to an ordonnance and a line through their code columns. It also has a display helper that
 * turns common fractional quantities into fraction glyphs. Apart from ToString, which returns the
 * class name, the class has no logic of its own.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace RallaLin.database
{
    /// <summary>
    /// Table des moments de prises liés à une ligne d'ordonnance
    /// </summary>
    [GynTable("ORD_LIGNE_MOMENT_PRISE", "code_ligne_moment_prise", true)]
    public class ORD_LIGNE_MOMENT_PRISE : GynData, IGynData
    {
        [GynField(0)]
        public int code_ordonnance
        {
            get;
            set;
        }

        [GynField(0)]
        public int code_ligne
        {
            get;
            set;
        }

        public int num_ordre
        {
            get;
            set;
        }

        public decimal quantite
        {
            get;
            set;
        }

        public String unite_prise
        {
            get;
            set;
        }

        public string moment_prise
        {
            get;
            set;
        }

        public DateTime heure_prise
        {
            get;
            set;
        }

        public string note
        {
            get;
            set;
        }

        public int code_ligne_prescription
        {
            get;
            set;
        }

        public decimal quantite_max
        {
            get;
            set;
        }

        /// <summary>
        /// Decimal equality compares values and ignores scale, so 0.250 also gives ¼. Any other
        /// quantity, including 1.25, goes through ToString, which follows the current culture, so
        /// 1.5 may print as "1,5" on a French system. XmlIgnore keeps this derived text out of XML
        /// serialization.
        /// </summary>
        [XmlIgnore]
        public string QuantiteAsText
        {
            get
            {
                if (quantite == 0.25m)
                    return "¼";
                else if (quantite == 0.5m)
                    return "½";
                else if (quantite == 0.75m)
                    return "¾";
                else
                    return quantite.ToString();
            }
           
        }

        public override string ToString()
        {
            return GetType().Name;
        }

        /// <summary>
        /// Identifiant unique de la table
        /// </summary>
        public int code_ligne_moment_prise
        {
            get; set;
        }

        /// <summary>
        /// Each constructor passes its arguments unchanged to the GynData base constructor with the
        /// same parameter list and adds no setup of its own.
        /// </summary>
        public ORD_LIGNE_MOMENT_PRISE()
        {
        }

        public ORD_LIGNE_MOMENT_PRISE(int pkID) : base(pkID)
        {
        }

        public ORD_LIGNE_MOMENT_PRISE(XElement item) : base(item)
        {
        }

        public ORD_LIGNE_MOMENT_PRISE(Connexion pCnx) : base(pCnx)
        {
        }

        public ORD_LIGNE_MOMENT_PRISE(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }

        public ORD_LIGNE_MOMENT_PRISE(DbDataReader reader) : base(reader)
        {
        }

        public ORD_LIGNE_MOMENT_PRISE(Connexion pCnx, DbDataReader reader) : base(pCnx, reader)
        {
        }

        public ORD_LIGNE_MOMENT_PRISE(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields)
        {
        }

        public ORD_LIGNE_MOMENT_PRISE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
    }
}
