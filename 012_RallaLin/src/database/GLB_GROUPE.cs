/*
 * Maps a row of GLB_GROUPE, keyed by code_groupe, and refuses its deletion while any GLB_MEDECIN
 * row still points at it. GLB_MEDECIN's IsCPE and IsCPS read this group's est_medecin when the
 * medecin's own est_medecin is 0. EstMedecin reads it for any value other than -9 and -1. Changing
 * a group's est_medecin therefore changes how its medecins are classed.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml;
using System.Xml.Linq;

namespace RallaLin.database
{
    //---------------------------------------------------------
    [GynTable("GLB_GROUPE", "code_groupe", true)]
    public class GLB_GROUPE : GynData, IGynData
    {
        public System.Int32 code_groupe { get; set; }
        public System.String lib_groupe { get; set; }
        public System.Int32 est_medecin { get; set; }
        public System.Int32 ordre { get; set; }
        public System.Int32 inactif { get; set; }
        public System.Int32 est_remplacant { get; set; }
        /// <summary>
        /// peut_se_loguer is the only field here carrying GynFieldDefaultValue(-1), matching the
        /// same field on GLB_MEDECIN.
        /// </summary>
        [GynFieldDefaultValue(-1)]
        public System.Int32 peut_se_loguer { get; set; }
        public System.Int32 groupe_titulaire { get; set; }
        /// <summary>
        /// pour le blindage
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The label is returned as stored, so a group whose lib_groupe is null prints as null.
            return lib_groupe;
        }
        //******* constructeurs ***************************************************
        public GLB_GROUPE() : base() { }
        public GLB_GROUPE(int pkID) : base(pkID) { }
        public GLB_GROUPE(System.Xml.Linq.XElement item) : base(item) { }
        public GLB_GROUPE(Connexion pCnx) : base(pCnx) { }
        public GLB_GROUPE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
        public GLB_GROUPE(DbDataReader reader) : base(reader) { }
        public GLB_GROUPE(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) { }
        public GLB_GROUPE(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }
        public GLB_GROUPE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
        //------------- fin des constructeurs ---------------------------------------

        public override bool allowToDeleteFromDB(DbTransaction transac)
        {
            // Counts this group's medecins inside the caller's transaction. For example, a count
            // of 3 returns false and a count of 0 returns true.
            int nbMed = cnx.LookUpNumeric(transac, string.Format("select count(*) from GLB_MEDECIN where code_groupe = {0}", code_groupe));
            if (nbMed > 0)
                return false;

            return true;
        }
    }
}
