/*
 * Maps one UPS_ENVOI row. It holds link codes (medecin, patient, interface, interview), a libelle
 * and status, creation and last-attempt times, an attempt count, and two source/destination file
 * name pairs. Loading and saving come from GynData through the forwarding constructors.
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
    /// The attribute's arguments name the UPS_ENVOI table and the code_ups_envoi column, which
    /// matches the first property.
    /// </summary>
    [GynTable("UPS_ENVOI", "code_ups_envoi", true)]
    public class UPS_ENVOI : GynData, IGynData
    {
        public int code_ups_envoi { get; set; }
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
        /// Second file name pair, next to nom_fichier_source and nom_fichier_dest. src2_aquit below
        /// is kept as a plain int.
        /// </summary>
        public string nom_fichier_src2 { get; set; }
        public string nom_fichier_dest2 { get; set; }
        public int src2_aquit { get; set; }

        /// <summary>
        /// Returns the class name, so every instance prints "UPS_ENVOI" whatever its column values.
        /// </summary>
        public override string ToString()
        {
            return GetType().Name;
        }
        /// <summary>
        /// Every constructor forwards its arguments unchanged to GynData.
        /// </summary>
        public UPS_ENVOI() : base()
        {
        }

        public UPS_ENVOI(int pkID)
            : base(pkID)
        {
        }

        public UPS_ENVOI(System.Xml.Linq.XElement item)
            : base(item)
        {
        }

        public UPS_ENVOI(Connexion pCnx)
            : base(pCnx)
        {
        }

        public UPS_ENVOI(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public UPS_ENVOI(DbDataReader reader)
            : base(reader)
        {
        }

        public UPS_ENVOI(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public UPS_ENVOI(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public UPS_ENVOI(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
