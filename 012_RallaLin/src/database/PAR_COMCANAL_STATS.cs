/*
 * Holds a per-channel mail count: each instance pairs a code_canal with a MailStatus, a number of
 * mails and a deleted flag.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using System.Data.Common;
using System.Security.Permissions;

namespace RallaLin.database
{
    /// <summary>
    /// Unlike the other classes in this folder, it carries no GynTable attribute and does not
    /// implement IGynData. Its code_canal matches the key named on PAR_COMCANAL.
    /// </summary>
    public class PAR_COMCANAL_STATS:GynData
    {
        public int code_canal { get; set; }
        public MailStatus mail_status { get; set; }
        public int nb_mails { get; set; }
        public bool deleted { get; set; }
        /// <summary>
        /// Every constructor only forwards its arguments to the matching GynData constructor and
        /// adds no work of its own.
        /// </summary>
        public PAR_COMCANAL_STATS() : base()
        {
        }
        public PAR_COMCANAL_STATS(int pkID)
            : base(pkID)
        {
        }

        public PAR_COMCANAL_STATS(System.Xml.Linq.XElement item)
            : base(item)
        {
        }

        public PAR_COMCANAL_STATS(Connexion pCnx)
            : base(pCnx)
        {
        }

        public PAR_COMCANAL_STATS(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public PAR_COMCANAL_STATS(DbDataReader reader)
            : base(reader)
        {
        }

        public PAR_COMCANAL_STATS(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public PAR_COMCANAL_STATS(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public PAR_COMCANAL_STATS(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
