/*
 * Holds one DMP_ACCES row on top of GynData and adds a lookup that loads this object from the row
 * matching a given code_patient and code_medecin. The lookup runs a parameterized select inside
 * the caller's transaction and reopens the shared connection when it is not open. It retries only
 * failures that leave the connection closed, up to five attempts, and then rethrows with lastError
 * set.
 */
using System;
using System.Collections.Generic;
using varchar = System.String;
using int4 = System.Int32;
using numeric = System.Decimal;
using float4 = System.Single;

namespace RallaLin.database
{
    [GynTable("DMP_ACCES", "code_acces", true)]
    public class DMP_ACCES : GynData, IGynData
    {
        #region Datamembers

        public int code_acces { get; set; }
        public int code_patient { get; set; }
        public int code_medecin { get; set; }
        public DateTime date_acces { get; set; }

        #endregion Datamembers

        #region Auxiliary Constructors

        public override string ToString()
        {
            return this.GetType().Name;
        }

        public DMP_ACCES()
        {
        }

        public DMP_ACCES(int pkID) : base(pkID)
        {
        }

        public DMP_ACCES(System.Xml.Linq.XElement item) : base(item)
        {
        }
        
        public DMP_ACCES(Connexion pCnx) : base(pCnx)
        {
        }
        
        public DMP_ACCES(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }
        
        public DMP_ACCES(System.Data.Common.DbDataReader reader) : base(reader)
        {
        }
        
        public DMP_ACCES(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader)
        {
        }
        
        public DMP_ACCES(System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(reader, fields)
        {
        }
        
        public DMP_ACCES(Connexion pCnx, System.Data.Common.DbDataReader reader, System.Collections.Generic.Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }
        
        #endregion Auxiliary Constructors

        #region Custom methods
        /// <summary>
        /// Clears lastError, then returns false when no row matches, or else what loadFromReader
        /// returns for the first row; any further rows are ignored. The arguments shadow the
        /// same-named properties, so the query uses the arguments and not this object's values.
        /// </summary>
        public bool getPatientAccesForMedecin(System.Data.Common.DbTransaction transac, int code_medecin, int code_patient)
        {
            bool trouve = false;
            lastError = string.Empty;
            int i = 0;
            while (true)
            {
                // Checked on every pass, so a retry after the connection dropped reopens it first.
                // A failure to open happens outside the try and propagates without a retry and
                // without setting lastError.
                if (cnx.gynCnx.State != System.Data.ConnectionState.Open)
                {
                    cnx.gynCnx.Open();
                }
                using (var cmd = cnx.Factory.CreateCommand())
                {
                    cmd.Connection = cnx.gynCnx;
                    cmd.CommandText = "select * from DMP_ACCES where code_patient = @codepatient and code_medecin = @codemedecin";
                    cmd.Parameters.Add(cnx.CreateParameter("codepatient", code_patient));
                    cmd.Parameters.Add(cnx.CreateParameter("codemedecin", code_medecin));

                    cmd.Transaction = transac;
                    try
                    {
                        using (System.Data.Common.DbDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                trouve = loadFromReader(reader);
                            }
                            reader.Close();
                            // Set after the read whether or not a row was found, so the object is
                            // marked unchanged even when trouve stays false.
                            this.recordState = RecordState.Unchanged;
                        }
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Retry trace: failures 1 to 4 that leave the connection not open loop
                        // back. The fifth failure, or any failure while the connection is still
                        // open, stores the message in lastError and rethrows.
                        ++i;
                        if (i >= 5 || cnx.gynCnx.State == System.Data.ConnectionState.Open)
                        {
                            lastError = ex.Message;
                            throw;
                        }
                    }
                }
            }
            return trouve;
        }


        #endregion
    }
}
