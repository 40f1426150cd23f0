/*
 * Maps a row of OPT_PARAM_MEDECIN, keyed by code_param_medecin. Each row ties a mnemonique, a
 * numeric value, a string value and a libelle to one code_medecin. GLB_MEDECIN.deleteFromDB
 * deletes all of a medecin's rows here before deleting the medecin itself. Display goes through
 * ToString, which prefers the libelle and falls back to the mnemonique.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml;
using System.Xml.Linq;

namespace RallaLin.database
{
    //---------------------------------------------------------
    [GynTable("OPT_PARAM_MEDECIN", "code_param_medecin", true)]
    public class OPT_PARAM_MEDECIN : GynData, IGynData
    {
        //******************* propriétés ********************************************
        public System.Int32 code_param_medecin { get; set; }
        public System.String mnemonique { get; set; }
        /// <summary>
        /// Unlike the code_medecin columns of OPT_PARAM_ECRAN and OPT_STYLE, this one has no
        /// GynField attribute. It is still the column GLB_MEDECIN.deleteFromDB deletes by.
        /// </summary>
        public System.Int32 code_medecin { get; set; }
        /// <summary>
        /// Every row has both valeur_num and valeur_chaine. Nothing in this class decides which one
        /// a given mnemonique uses.
        /// </summary>
        public System.Int32 valeur_num { get; set; }
        public System.String valeur_chaine { get; set; }
        public System.String libelle { get; set; }


        /// <summary>
        /// pour le blindage
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The label wins when it is non-empty; otherwise the mnemonic is shown. A null libelle
            // also falls back to the mnemonic.
            if (!string.IsNullOrEmpty(libelle))
                return libelle;

            // For example, libelle "" and mnemonique "M1" return "M1". If both are null, the
            // result is null.
            return mnemonique;
        }
        //------------------- fin des propriétés ------------------------------------

        //******* constructeurs ***************************************************
        public OPT_PARAM_MEDECIN() : base() { }
        /// <summary>
        /// Each constructor forwards its arguments unchanged to the matching GynData constructor.
        /// </summary>
        public OPT_PARAM_MEDECIN(int pkID) : base(pkID) { }
        public OPT_PARAM_MEDECIN(System.Xml.Linq.XElement item) : base(item) { }
        public OPT_PARAM_MEDECIN(Connexion pCnx) : base(pCnx) { }
        public OPT_PARAM_MEDECIN(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
        public OPT_PARAM_MEDECIN(DbDataReader reader) : base(reader) { }
        public OPT_PARAM_MEDECIN(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) { }
        public OPT_PARAM_MEDECIN(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }
        public OPT_PARAM_MEDECIN(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
        //------------- fin des constructeurs ---------------------------------------
    }
}
