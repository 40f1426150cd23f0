/*
 * Extends the base patient record with three extra properties and keeps every base way of building
 * one. Each constructor only forwards its arguments to the matching base constructor, so loading
 * by id, XML element, connection or data reader happens there.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Linq;
using static RallaLin.database.Connexion;

namespace RallaLin.database
{
    /// <summary>
    /// Binds the class to the GLB_PATIENT table, with code_patient as the key column.
    /// </summary>
    [GynTable("GLB_PATIENT", "code_patient")]
    public class GLB_PATIENT95 : GLB_PATIENT, IGynData
    {

        public Int32 code_ins { get; set; }
        public String lieu_naissance_insee { get; set; }
        public String prenoms { get; set; }



        //override string ToString
        public override string ToString()
        {
            // Joins nom and prenom with one space. A null part concatenates as empty, so a missing
            // prenom leaves a trailing space.
            return nom + " " + prenom;
        }

        #region Constructors and Destructor
        public GLB_PATIENT95() : base() { }
        public GLB_PATIENT95(Int32 pkID) : base(pkID) { }
        public GLB_PATIENT95(XElement item) : base(item) { }
        public GLB_PATIENT95(Connexion pCnx) : base(pCnx) { }
        public GLB_PATIENT95(Connexion pCnx, Int32 pkID) : base(pCnx, pkID) { }

        public GLB_PATIENT95(DbDataReader reader) : base(reader) { }
        public GLB_PATIENT95(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) { }
        public GLB_PATIENT95(DbDataReader reader, Dictionary<String, int> fields) : base(reader, fields) { }
        public GLB_PATIENT95(Connexion pCnx, DbDataReader reader, Dictionary<String, int> fields) : base(pCnx, reader, fields) { }
        #endregion Constructors and Destructor

    }
}
