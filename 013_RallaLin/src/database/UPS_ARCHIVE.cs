/*
 * Declares the row shape of table UPS_ARCHIVE as seventeen properties: seven ints, two DateTimes
 * and eight strings. It adds no logic. GynData supplies construction and persistence through
 * constructors that pass their arguments on unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace RallaLin.database
{
        [GynTable("UPS_ARCHIVE", "code_ups_archive", true)]
    public class UPS_ARCHIVE : GynData, IGynData
    {
        public int code_ups_archive { get; set; }
        public int code_medecin { get; set; }
        public int code_patient { get; set; }
        public int code_interface { get; set; }
        public int code_interview { get; set; }
        public string libelle { get; set; }
        public int status { get; set; }
        public DateTime date_creation { get; set; }
        /// <summary>
        /// Both DateTimes are non-nullable, so an unset value reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime date_dernier_essai { get; set; }
        public int nombre_essai { get; set; }
        public string nom_fichier_source { get; set; }
        public string nom_fichier_dest { get; set; }
        /// <summary>
        /// A second pair of file name strings sits beside nom_fichier_source and nom_fichier_dest,
        /// with src2_aquit as a separate int. This class enforces no link among the three.
        /// </summary>
        public string nom_fichier_src2 { get; set; }
        public string nom_fichier_dest2 { get; set; }
        public int src2_aquit { get; set; }
        public string description { get; set; }
        public string chemin { get; set; }

        /// <summary>
        /// Returns the type name only, so none of the file names show through ToString.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        #region Constructeurs
        public UPS_ARCHIVE()
            : base() { }
        public UPS_ARCHIVE(int pkID)
            : base(pkID) { }
        public UPS_ARCHIVE(System.Xml.Linq.XElement item)
            : base(item) { }
        public UPS_ARCHIVE(Connexion pCnx)
            : base(pCnx) { }
        public UPS_ARCHIVE(Connexion pCnx, int pkID)
            : base(pCnx, pkID) { }
        public UPS_ARCHIVE(DbDataReader reader)
            : base(reader) { }
        public UPS_ARCHIVE(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader) { }
        public UPS_ARCHIVE(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields) { }
        public UPS_ARCHIVE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields) { }
        #endregion
    }
}
