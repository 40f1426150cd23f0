/*
 * Maps a row of OPT_STYLE, keyed by code_style, attached to a code_medecin. The row holds a
 * libelle, a font_name and the integer columns gras, italique, souligne, barre, couleur, fond and
 * surligne. GLB_MEDECIN.deleteFromDB removes a medecin's OPT_STYLE rows before deleting the
 * medecin row. Beyond that, the class only forwards construction to GynData and prints its type
 * name.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml;
using System.Xml.Linq;

namespace RallaLin.database
{
    //---------------------------------------------------------
    [GynTable("OPT_STYLE", "code_style", true)]
    public class OPT_STYLE : GynData, IGynData
    {
        //******************* propriétés ********************************************
        public System.Int32 code_style { get; set; }
        /// <summary>
        /// code_medecin is the column GLB_MEDECIN.deleteFromDB deletes by. It carries GynField(0),
        /// as in OPT_PARAM_ECRAN.
        /// </summary>
        [GynField(0)]
        public System.Int32 code_medecin { get; set; }
        public System.String libelle { get; set; }
        public System.String font_name { get; set; }
        public System.Int32 gras { get; set; }
        public System.Int32 italique { get; set; }
        public System.Int32 souligne { get; set; }
        public System.Int32 barre { get; set; }
        public System.Int32 couleur { get; set; }
        public System.Int32 fond { get; set; }
        public System.Int32 surligne { get; set; }
        //------------------- fin des propriétés ------------------------------------
        /// <summary>
        /// pour le blindage
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns the class name rather than libelle, so every style prints as OPT_STYLE.
            return GetType().Name;
        }
        //******* constructeurs ***************************************************
        public OPT_STYLE() : base() { }
        /// <summary>
        /// Each constructor forwards its arguments unchanged to the matching GynData constructor.
        /// </summary>
        public OPT_STYLE(int pkID) : base(pkID) { }
        public OPT_STYLE(System.Xml.Linq.XElement item) : base(item) { }
        public OPT_STYLE(Connexion pCnx) : base(pCnx) { }
        public OPT_STYLE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
        public OPT_STYLE(DbDataReader reader) : base(reader) { }
        public OPT_STYLE(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) { }
        public OPT_STYLE(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }
        public OPT_STYLE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
        //------------- fin des constructeurs ---------------------------------------
    }
}
