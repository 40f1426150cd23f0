/*
 * Maps one row of table ACL_MEDECIN, keyed by code_acl_medecin, to an object holding four integer
 * codes. Besides the key, these name a medecin, a code_medauth and a group. Loading and saving
 * come from GynData, and each constructor below only hands its arguments to the matching base
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml;
using System.Xml.Linq;

namespace RallaLin.database
{
    //---------------------------------------------------------
    [GynTable("ACL_MEDECIN", "code_acl_medecin", true)]
    public class ACL_MEDECIN : GynData, IGynData
    {
        //******************* propriétés ********************************************
        public System.Int32 code_acl_medecin { get; set; }
        public System.Int32 code_medecin { get; set; }
        public System.Int32 code_medauth { get; set; }
        public System.Int32 code_groupe { get; set; }
        //------------------- fin des propriétés ------------------------------------
        /// <summary>
        /// pour le blindage
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns the class name rather than any field, so every row prints as ACL_MEDECIN
            // whatever its codes.
            return GetType().Name;
        }
        //******* constructeurs ***************************************************
        public ACL_MEDECIN() : base() { }
        /// <summary>
        /// The overloads differ only in what they pass on: a key, an XElement, a DbDataReader with
        /// or without a fields dictionary, each with or without a Connexion.
        /// </summary>
        public ACL_MEDECIN(int pkID) : base(pkID) { }
        public ACL_MEDECIN(System.Xml.Linq.XElement item) : base(item) { }
        public ACL_MEDECIN(Connexion pCnx) : base(pCnx) { }
        public ACL_MEDECIN(Connexion pCnx, int pkID) : base(pCnx, pkID) { }
        public ACL_MEDECIN(DbDataReader reader) : base(reader) { }
        public ACL_MEDECIN(Connexion pCnx, DbDataReader reader) : base(pCnx, reader) { }
        public ACL_MEDECIN(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }
        public ACL_MEDECIN(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }
        //------------- fin des constructeurs ---------------------------------------
    }
}
