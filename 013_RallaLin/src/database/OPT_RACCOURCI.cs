/*
 * Declares the row shape of table OPT_RACCOURCI and, unlike its sibling records, writes itself
 * with hand-written SQL. saveToDB chooses between insertIntoDB and updateToDB from pkid and
 * recordState. insertIntoDB handles the key per provider: it draws a Firebird generator value
 * before the insert, or reads the MySQL last insert id after it. Both write methods run on
 * cnx.gynCnx inside the caller's transaction and set recordState to Unchanged only at the end of a
 * run that raised no exception.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Xml.Linq;


namespace RallaLin.database
{
    /// <summary>
    /// code_raccourci, named here, is the column that the update's WHERE clause matches.
    /// </summary>
    [GynTable("OPT_RACCOURCI", "code_raccourci", true)]
    public class OPT_RACCOURCI : GynData, IGynData
    {
        public int code_raccourci { get; set; }
        public string libelle { get; set; }
        public string mnemonique { get; set; }
        public string chemin { get; set; }
        /// <summary>
        /// Stored in the params column; both SQL statements bind it under the params name.
        /// </summary>
        public string parametres { get; set; }
        public int ordre { get; set; }
        public int waitendprocess { get; set; }
        public int actiflogin { get; set; }
        public int actifliste { get; set; }
        public int actifdossier { get; set; }
        public string groups { get; set; }
        public string users { get; set; }
        public int reduceapp { get; set; }
        public Int32 imageindex { get; set; }
        public string computername { get; set; }


        public override string ToString()
        {
            return this.GetType().Name;
        }

        #region Constructeurs
        public OPT_RACCOURCI()
            : base() { }
        public OPT_RACCOURCI(int pkID)
            : base(pkID) { }
        public OPT_RACCOURCI(XElement item)
            : base(item) { }
        public OPT_RACCOURCI(Connexion pCnx)
            : base(pCnx) { }
        public OPT_RACCOURCI(Connexion pCnx, int pkID)
            : base(pCnx, pkID) { }
        public OPT_RACCOURCI(DbDataReader reader)
            : base(reader) { }
        public OPT_RACCOURCI(Connexion pCnx, DbDataReader reader)
            : base(pCnx, reader) { }
        public OPT_RACCOURCI(DbDataReader reader, Dictionary<string, int> fields)
            : base(reader, fields) { }
        public OPT_RACCOURCI(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
            : base(pCnx, reader, fields) { }
        #endregion

        /// <summary>
        /// A zero pkid or an Added state sends the record to the single-argument insertIntoDB. Any
        /// other record goes to updateToDB and is matched by key.
        /// </summary>
        public override bool saveToDB(System.Data.Common.DbTransaction transac)
        {
            if (pkid == 0 || recordState == RecordState.Added)
            {
                return insertIntoDB(transac);
            }
            else
            {
                return updateToDB(transac);
            }
        }

        /// <summary>
        /// With forceId true, only the Firebird generator call is skipped. For new records, the
        /// later MySQL last-insert-id read still runs and overwrites pkid.
        /// </summary>
        public override bool insertIntoDB(DbTransaction transac, bool forceId)
        {
            // Cleared first so that a message left over from an earlier call is not read as this
            // call's failure.
            lastError = string.Empty;
            try
            {
                if (!forceId)
                {
                    if (pkid == 0 || recordState == RecordState.Added)
                    {
                        if (cnx.DatabaseProvider == "FirebirdSql.Data.FirebirdClient")
                        {
                            DbCommand cmd = cnx.CreateCommand();
                            cmd.Connection = cnx.gynCnx;
                            cmd.Transaction = transac;
                            cmd.CommandText = "SELECT GEN_ID(GOPT_RACCOURCI,1) FROM RDB$DATABASE";
                            // ExecuteScalar returns the generator's 64-bit value boxed as object.
                            // It must be unboxed as Int64 before narrowing, because casting the
                            // box directly to Int32 throws InvalidCastException.
                            pkid = (Int32)(Int64)cmd.ExecuteScalar();
                            cmd.Dispose();
                        }
                    }
                }

                using (DbCommand cmd = cnx.Factory.CreateCommand())
                {
                    cmd.Connection = cnx.gynCnx;
                    cmd.Transaction = transac;
                    // The key column and its @code_raccourci placeholder are added under the same
                    // new-record-and-Firebird test, but regardless of forceId. The value bound is
                    // the code_raccourci property, not pkid. For MySQL the key column is omitted
                    // and comes back afterwards through LastInsertIdCommand.
                    cmd.CommandText = @"insert into OPT_RACCOURCI ( " + ((pkid == 0 || recordState == RecordState.Added) && cnx.DatabaseProvider == "FirebirdSql.Data.FirebirdClient" ? " code_raccourci," : string.Empty) +
                        @" libelle, mnemonique, chemin, params, ordre, waitendprocess, actiflogin, actifliste, actifdossier, groups, users, reduceapp, imageindex, computername)
                        VALUES (" + ((pkid == 0 || recordState == RecordState.Added) && cnx.DatabaseProvider == "FirebirdSql.Data.FirebirdClient" ? " @code_raccourci," : string.Empty) +
                        @" @libelle, @mnemonique, @chemin, @params, @ordre, @waitendprocess, @actiflogin, @actifliste, @actifdossier, @groups, @users, @reduceapp, @imageindex, @computername)";

                    if (pkid == 0 || recordState == RecordState.Added)
                    {
                        if (cnx.DatabaseProvider == "FirebirdSql.Data.FirebirdClient")
                        {
                            cmd.Parameters.Add(cnx.CreateParameter("code_raccourci", code_raccourci));
                        }
                    }
                    // Parameters are added in the same order as their placeholders. To add a new
                    // column, add it to both lists in the SQL and add its own Add call here at the
                    // matching position.
                    cmd.Parameters.Add(cnx.CreateParameter("libelle", libelle));
                    cmd.Parameters.Add(cnx.CreateParameter("mnemonique", mnemonique));
                    cmd.Parameters.Add(cnx.CreateParameter("chemin", chemin));
                    cmd.Parameters.Add(cnx.CreateParameter("params", parametres));
                    cmd.Parameters.Add(cnx.CreateParameter("ordre", ordre));
                    cmd.Parameters.Add(cnx.CreateParameter("waitendprocess", waitendprocess));
                    cmd.Parameters.Add(cnx.CreateParameter("actiflogin", actiflogin));
                    cmd.Parameters.Add(cnx.CreateParameter("actifliste", actifliste));
                    cmd.Parameters.Add(cnx.CreateParameter("actifdossier", actifdossier));
                    cmd.Parameters.Add(cnx.CreateParameter("groups", groups));
                    cmd.Parameters.Add(cnx.CreateParameter("users", users));
                    cmd.Parameters.Add(cnx.CreateParameter("reduceapp", reduceapp));
                    cmd.Parameters.Add(cnx.CreateParameter("imageindex", imageindex));
                    cmd.Parameters.Add(cnx.CreateParameter("computername", computername));


                    // The new-record test is repeated to decide how the insert runs. For Devart
                    // MySQL the insert executes first and the key is read back afterwards. For
                    // Firebird the key was already fixed before the statement was built.
                    if (pkid == 0 || recordState == RecordState.Added)
                    {
                        if (cnx.DatabaseProvider == "Devart.Data.MySql")
                        {
                            cmd.ExecuteNonQuery();
                            // The id query reuses this command, so it runs on the same connection
                            // and transaction as the insert just executed. Its Int64 result is
                            // unboxed the same way as the generator value.
                            cmd.CommandText = cnx.LastInsertIdCommand;
                            pkid = (Int32)(Int64)cmd.ExecuteScalar();
                        }
                        else if (cnx.DatabaseProvider == "FirebirdSql.Data.FirebirdClient")
                        {
                            cmd.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        // A record that already has a key and is not Added is still inserted,
                        // without the key column.
                        cmd.ExecuteNonQuery();
                    }
                    recordState = RecordState.Unchanged;
                    return true;
                }
            }
            catch (Exception Ex)
            {
                lastError = Ex.Message;
                // The message is stored and the exception is rethrown with its stack intact, so
                // callers must catch it. updateToDB returns false instead.
                throw;
            }
        }

        /// <summary>
        /// Writes every column except the key and matches the row on code_raccourci, so this method
        /// never changes the key itself.
        /// </summary>
        public override bool updateToDB(System.Data.Common.DbTransaction transac)
        {
            lastError = string.Empty;
            try
            {
                using (DbCommand cmd = cnx.Factory.CreateCommand())
                {
                    cmd.Connection = cnx.gynCnx;
                    cmd.Transaction = transac;
                    cmd.CommandText = cmd.CommandText = @"update OPT_RACCOURCI 
                        set libelle=@libelle, mnemonique=@mnemonique, chemin=@chemin, params=@params, ordre=@ordre, waitendprocess=@waitendprocess
, actiflogin=@actiflogin, actifliste=@actifliste, actifdossier=@actifdossier
, groups=@groups, users=@users, reduceapp=@reduceapp, imageindex=@imageindex, computername=@computername
where code_raccourci = @code_raccourci";

                    // The WHERE value comes from code_raccourci, not pkid. The affected-row count
                    // from ExecuteNonQuery is not checked, so a key that matches no row still
                    // returns true.
                    cmd.Parameters.Add(cnx.CreateParameter("code_raccourci", code_raccourci));
                    cmd.Parameters.Add(cnx.CreateParameter("libelle", libelle));
                    cmd.Parameters.Add(cnx.CreateParameter("mnemonique", mnemonique));
                    cmd.Parameters.Add(cnx.CreateParameter("chemin", chemin));
                    cmd.Parameters.Add(cnx.CreateParameter("params", parametres));
                    cmd.Parameters.Add(cnx.CreateParameter("ordre", ordre));
                    cmd.Parameters.Add(cnx.CreateParameter("waitendprocess", waitendprocess));
                    cmd.Parameters.Add(cnx.CreateParameter("actiflogin", actiflogin));
                    cmd.Parameters.Add(cnx.CreateParameter("actifliste", actifliste));
                    cmd.Parameters.Add(cnx.CreateParameter("actifdossier", actifdossier));
                    cmd.Parameters.Add(cnx.CreateParameter("groups", groups));
                    cmd.Parameters.Add(cnx.CreateParameter("users", users));
                    cmd.Parameters.Add(cnx.CreateParameter("reduceapp", reduceapp));
                    cmd.Parameters.Add(cnx.CreateParameter("imageindex", imageindex));
                    cmd.Parameters.Add(cnx.CreateParameter("computername", computername));



                    cmd.ExecuteNonQuery();
                    recordState = RecordState.Unchanged;
                    return true;
                }
            }
            catch (Exception Ex)
            {
                // On failure, recordState stays as it was, the message goes to lastError, and
                // false is returned without rethrowing.
                lastError = Ex.Message;
                return false;
            }
        }
    }
}
