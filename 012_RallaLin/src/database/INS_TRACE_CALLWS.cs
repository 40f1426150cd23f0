/*
 * A GynData record for the INS_TRACE_CALLWS table that logs one web service call: who made it,
 * when, the call's name, its response code, a success flag, the machine and Windows user, and a
 * donnees text payload.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Linq;

#pragma warning disable 1591

namespace RallaLin.database
{
    /// <summary>
    /// The key column is code_trace, the same name DMP_TRACE uses, but the table differs, so the
    /// two key sequences are separate.
    /// </summary>
    [GynTable("INS_TRACE_CALLWS", "code_trace", true)]
    public class INS_TRACE_CALLWS : GynData, IGynData
    {

        public int code_trace { get; set; }
        public int code_medecin { get; set; }
        public int code_patient { get; set; }
        public DateTime date_callws { get; set; }
        public string ws_called { get; set; }
        public string response_code { get; set; }
        /// <summary>
        /// flag_success and response_code are stored separately; nothing here derives one from the
        /// other, so the writer must keep them consistent.
        /// </summary>
        public bool flag_success { get; set; }
        public string computer_name { get; set; }
        public string winuser_name { get; set; }
        public string donnees { get; set; }

        /// <summary>
        /// This class has no ToString override, so it prints whatever GynData or object supplies;
        /// every constructor forwards its arguments unchanged to the matching base constructor.
        /// </summary>
        public INS_TRACE_CALLWS()
            : base()
        {
        }

        public INS_TRACE_CALLWS(int pkID)
            : base(pkID)
        {
        }

        public INS_TRACE_CALLWS(XElement item)
            : base(item)
        {
        }

        public INS_TRACE_CALLWS(Connexion pCnx)
            : base(pCnx)
        {
        }

        public INS_TRACE_CALLWS(Connexion pCnx, int pkID)
            : base(pCnx, pkID)
        {
        }

        public INS_TRACE_CALLWS(DbDataReader reader)
            : base(reader)
        {
        }

        public INS_TRACE_CALLWS(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader)
        {
        }

        public INS_TRACE_CALLWS(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields)
        {
        }

        public INS_TRACE_CALLWS(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields)
        {
        }
    }
}
