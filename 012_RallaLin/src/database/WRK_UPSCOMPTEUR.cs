/*
 * Maps one WRK_UPSCOMPTEUR row, which holds only its key and a creation time. All loading and
 * construction come from GynData.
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
    /// The attribute's arguments name the WRK_UPSCOMPTEUR table and the code_upscompteur column,
    /// which matches the first property.
    /// </summary>
    [GynTable("WRK_UPSCOMPTEUR", "code_upscompteur", true)]
    public class WRK_UPSCOMPTEUR : GynData, IGynData
    {
        public int code_upscompteur { get; set; }
        public DateTime date_creation { get; set; }

        /// <summary>
        /// Returns the class name, so every instance prints "WRK_UPSCOMPTEUR" rather than its key
        /// or time.
        /// </summary>
        public override string ToString()
        {
            return GetType().Name;
        }
        /// <summary>
        /// Every constructor forwards its arguments unchanged to GynData and adds no work of its
        /// own.
        /// </summary>
        public WRK_UPSCOMPTEUR() : base()
        {
        }

        public WRK_UPSCOMPTEUR(int pkID)
            : base(pkID)
        {
        }

        public WRK_UPSCOMPTEUR(System.Xml.Linq.XElement item)
            : base(item)
        {
        }

        public WRK_UPSCOMPTEUR(Connexion pCnx)
            : base(pCnx)
        {
        }

        public WRK_UPSCOMPTEUR(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public WRK_UPSCOMPTEUR(DbDataReader reader)
            : base(reader)
        {
        }

        public WRK_UPSCOMPTEUR(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public WRK_UPSCOMPTEUR(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public WRK_UPSCOMPTEUR(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
