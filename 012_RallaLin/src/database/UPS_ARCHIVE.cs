/*
 * Maps one UPS_ARCHIVE row. It holds link codes (medecin, patient, interface, interview), a
 * status, creation and last-attempt times, an attempt count, two source/destination file name
 * pairs, and a description and chemin. It has the same columns as UPS_ENVOI plus those last two.
 * Loading and saving come from GynData through the forwarding constructors.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Data.Common;
using System.Security.Permissions;
using Newtonsoft.Json.Linq;

namespace RallaLin.database
{
    /// <summary>
    /// The attribute's arguments name the UPS_ARCHIVE table and the code_ups_archive column, which
    /// matches the first property.
    /// </summary>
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
        public DateTime date_dernier_essai { get; set; }
        public int nombre_essai { get; set; }
        public string nom_fichier_source { get; set; }
        public string nom_fichier_dest { get; set; }
        /// <summary>
        /// Second pair of file names, alongside nom_fichier_source and nom_fichier_dest. Its
        /// src2_aquit column is an int, and nothing in this class reads it.
        /// </summary>
        public string nom_fichier_src2 { get; set; }
        public string nom_fichier_dest2 { get; set; }
        public int src2_aquit { get; set; }
        public string description { get; set; }
        public string chemin { get; set; }

        /// <summary>
        /// Returns the class name, so every instance prints "UPS_ARCHIVE" rather than any of its
        /// column values.
        /// </summary>
        public override string ToString()
        {
            return GetType().Name;
        }
        /// <summary>
        /// All constructors pass their arguments straight to GynData and do nothing else.
        /// </summary>
        public UPS_ARCHIVE() : base()
        {
        }

        public UPS_ARCHIVE(int pkID)
            : base(pkID)
        {
        }

        public UPS_ARCHIVE(System.Xml.Linq.XElement item)
            : base(item)
        {
        }

        public UPS_ARCHIVE(Connexion pCnx)
            : base(pCnx)
        {
        }

        public UPS_ARCHIVE(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public UPS_ARCHIVE(DbDataReader reader)
            : base(reader)
        {
        }

        public UPS_ARCHIVE(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public UPS_ARCHIVE(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public UPS_ARCHIVE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
