/*
 * Maps a row of OPT_PARAM_ECRAN, keyed by code_param_ecran. The row holds a code_medecin, a
 * station, a nom_fenetre and five integer columns. GLB_MEDECIN.deleteFromDB deletes every row
 * whose code_medecin matches the medecin being deleted, before that medecin's own row is removed.
 * The class adds no behaviour of its own beyond a fixed ToString and constructors that forward to
 * GynData.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml;
using System.Xml.Linq;

namespace RallaLin.database
{
    //---------------------------------------------------------
    [GynTable("OPT_PARAM_ECRAN", "code_param_ecran", true)]
    public class OPT_PARAM_ECRAN : GynData, IGynData
    {
        //******************* propriétés ********************************************
        public System.Int32 code_param_ecran { get; set; }
        /// <summary>
        /// code_medecin is the column GLB_MEDECIN.deleteFromDB matches on. It carries GynField(0),
        /// like code_medecin in OPT_STYLE.
        /// </summary>
        [GynField(0)]
        public System.Int32 code_medecin { get; set; }
        public System.String station { get; set; }
        public System.String nom_fenetre { get; set; }
        public System.Int32 gauche { get; set; }
        public System.Int32 haut { get; set; }
        public System.Int32 hauteur { get; set; }
        public System.Int32 largeur { get; set; }
        public System.Int32 etat { get; set; }
        //------------------- fin des propriétés ------------------------------------

        /// <summary>
        /// pour le blindage
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns the class name, so every row prints as OPT_PARAM_ECRAN regardless of its
            // window or station.
            return GetType().Name;
        }

        //******* constructeurs ***************************************************
        public OPT_PARAM_ECRAN() : base() { }
        /// <summary>
        /// Each constructor passes its arguments straight to the matching GynData constructor.
        /// </summary>
        public OPT_PARAM_ECRAN(int pkID) : base(pkID) { }
        public OPT_PARAM_ECRAN(System.Xml.Linq.XElement item) : base(item) { }
        public OPT_PARAM_ECRAN(Connexion pCnx) : base(pCnx) { }
        public OPT_PARAM_ECRAN(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
        public OPT_PARAM_ECRAN(DbDataReader reader) : base(reader) { }
        public OPT_PARAM_ECRAN(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) { }
        public OPT_PARAM_ECRAN(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }
        public OPT_PARAM_ECRAN(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
        //------------- fin des constructeurs ---------------------------------------
    }
}
