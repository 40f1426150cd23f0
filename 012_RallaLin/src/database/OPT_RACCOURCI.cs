/*
 * A GynData record for the OPT_RACCOURCI table that overrides saving with its own SQL. saveToDB
 * chooses insertIntoDB when pkid is 0 or recordState is Added, and updateToDB otherwise. The
 * insert depends on the provider: on Firebird it first draws the next value from the
 * GOPT_RACCOURCI generator and can list code_raccourci explicitly, while on Devart MySQL it leaves
 * the key out and reads it back with cnx.LastInsertIdCommand. Both writers run on the caller's
 * transaction and set recordState to Unchanged on success. On error, insertIntoDB stores the
 * message in lastError and rethrows, while updateToDB stores it and returns false.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Xml.Linq;

#pragma warning disable 1591

namespace RallaLin.database
{
    /// <summary>
    /// The attribute names the table and its key column, code_raccourci, the column that both SQL
    /// statements below use.
    /// </summary>
    [GynTable("OPT_RACCOURCI", "code_raccourci", true)]
    public class OPT_RACCOURCI : GynData, IGynData
    {

        public int code_raccourci { get; set; }
        public string libelle { get; set; }
        public string mnemonique { get; set; }
        public string chemin { get; set; }
        /// <summary>
        /// parametres is stored in the column named params; both the insert and the update bind it
        /// under that name.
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
        public int imageindex { get; set; }
        public string computername { get; set; }

        /// <summary>
        /// Returns the runtime type name, so every shortcut row prints the same text.
        /// </summary>
        public override string ToString()
        {
            return this.GetType().Name;
        }

        /// <summary>
        /// Each constructor forwards its arguments unchanged to the GynData constructor with the
        /// same parameters.
        /// </summary>
        public OPT_RACCOURCI()
			: base()
		{
		}

		public OPT_RACCOURCI(int pkID)
			: base(pkID)
		{
        }
	
		public OPT_RACCOURCI(XElement item)
			: base(item)
		{
		}

		public OPT_RACCOURCI(Connexion pCnx)
			: base(pCnx)
		{
		}

		public OPT_RACCOURCI(Connexion pCnx, int pkID)
			: base(pCnx, pkID)
		{
		}

		public OPT_RACCOURCI(DbDataReader reader)
			: base(reader)
		{
		}

		public OPT_RACCOURCI(Connexion pCnx, DbDataReader reader)
			: base(pCnx, reader)
		{
		}

		public OPT_RACCOURCI(DbDataReader reader, Dictionary<string, int> fields)
			: base(reader, fields)
		{
		}

		public OPT_RACCOURCI(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
			: base(pCnx, reader, fields)
		{
		}

        /// <summary>
        /// Picks the write path from pkid and recordState. With pkid 0 it inserts; with pkid 12 and
        /// Unchanged it updates; with pkid 12 and Added it still inserts. It calls the one-argument
        /// insertIntoDB overload.
        /// </summary>
        public override bool saveToDB(DbTransaction transac)
        {
            if (this.pkid == 0 || this.recordState == RecordState.Added)
            {
                return this.insertIntoDB(transac);
            }
            else
            {
                return this.updateToDB(transac);
            }
        }
        public override bool insertIntoDB(DbTransaction transac, bool forceId)
        {
            // lastError is cleared first, so a message left by an earlier failure does not survive
            // a successful insert.
            lastError = String.Empty;

            try
            {
                // Cas INSERT
                if (!forceId)
                {
                    // The generator is queried only when forceId is false and the record is new;
                    // with forceId the current code_raccourci is used as it is.
                    if (this.pkid == 0 || this.recordState == RecordState.Added)
                    {
                        if (cnx.DatabaseProvider == "FirebirdSql.Data.FirebirdClient")
                        {
                            // On cherche la prochaine valeur de l'id

                            System.Data.Common.DbCommand cmd;


                            cmd = cnx.CreateCommand();
                            cmd.Connection = this.cnx.gynCnx;
                            cmd.Transaction = transac;
                            // GEN_ID raises the GOPT_RACCOURCI generator by 1 and returns the new
                            // value, and RDB$DATABASE has exactly one row, so ExecuteScalar yields
                            // a single number. Firebird generators are not rolled back with the
                            // transaction, so a failed insert still uses up the value.
                            cmd.CommandText = "SELECT GEN_ID(GOPT_RACCOURCI,1) FROM RDB$DATABASE";

                            object prochainid;

                            prochainid = cmd.ExecuteScalar();
                            // GEN_ID returns a 64-bit value, so the boxed scalar must be unboxed
                            // as long before it is narrowed to int; unboxing it straight to int
                            // would throw InvalidCastException.
                            this.pkid = (int)((long)prochainid);

                            cmd.Dispose();
                        }
                    }
                }

                // The insert gets its own command, disposed by the using block, and is placed on
                // the same connection and transaction as the generator query.
                using (DbCommand cmd = cnx.Factory.CreateCommand())
                {
                    cmd.Connection = this.cnx.gynCnx;
                    cmd.Transaction = transac;

                    // Because && binds tighter than ||, the key column is listed when forceId is
                    // true, or when the record is new and the provider is Firebird. For example, a
                    // new record on MySQL without forceId starts the column list at libelle, and
                    // the database assigns the key.
                    cmd.CommandText = @"insert into OPT_RACCOURCI ( "
                            + ((forceId == true || ((this.pkid == 0 || this.recordState == RecordState.Added)) && cnx.DatabaseProvider == "FirebirdSql.Data.FirebirdClient") ? " code_raccourci," : String.Empty)
                            + @" libelle, mnemonique, chemin, params, ordre, waitendprocess, actiflogin, actifliste, actifdossier, groups, users, reduceapp, imageindex, computername)
                        VALUES (" + ((forceId == true || ((this.pkid == 0 || this.recordState == RecordState.Added)) && cnx.DatabaseProvider == "FirebirdSql.Data.FirebirdClient") ? " @code_raccourci," : String.Empty) + @" @libelle, @mnemonique, @chemin, @params, @ordre, @waitendprocess, @actiflogin, @actifliste, @actifdossier, @groups, @users, @reduceapp, @imageindex, @computername)";

                    // The key value is bound from code_raccourci, and only under the Firebird
                    // provider.
                    if (forceId == true || this.pkid == 0 || this.recordState == RecordState.Added)
                    {
                        if (cnx.DatabaseProvider == "FirebirdSql.Data.FirebirdClient")
                        {
                            cmd.Parameters.Add(cnx.CreateParameter("code_raccourci", this.code_raccourci));
                        }
                    }
                    cmd.Parameters.Add(cnx.CreateParameter("libelle", this.libelle));
                    cmd.Parameters.Add(cnx.CreateParameter("mnemonique", this.mnemonique));
                    cmd.Parameters.Add(cnx.CreateParameter("chemin", this.chemin));
                    cmd.Parameters.Add(cnx.CreateParameter("params", this.parametres));
                    cmd.Parameters.Add(cnx.CreateParameter("ordre", this.ordre));
                    cmd.Parameters.Add(cnx.CreateParameter("waitendprocess", this.waitendprocess));
                    cmd.Parameters.Add(cnx.CreateParameter("actiflogin", this.actiflogin));
                    cmd.Parameters.Add(cnx.CreateParameter("actifliste", this.actifliste));
                    cmd.Parameters.Add(cnx.CreateParameter("actifdossier", this.actifdossier));
                    cmd.Parameters.Add(cnx.CreateParameter("groups", this.groups));
                    cmd.Parameters.Add(cnx.CreateParameter("users", this.users));
                    cmd.Parameters.Add(cnx.CreateParameter("reduceapp", this.reduceapp));
                    cmd.Parameters.Add(cnx.CreateParameter("imageindex", this.imageindex));
                    cmd.Parameters.Add(cnx.CreateParameter("computername", this.computername));

                    // For a new record, the insert is executed only for the two named providers;
                    // under any other provider this block runs no statement.
                    if (this.pkid == 0 || this.recordState == RecordState.Added)
                    {
                        if (cnx.DatabaseProvider == "Devart.Data.MySql")
                        {
                            cmd.ExecuteNonQuery();
                            // The same command and connection are reused, so the last-insert-id
                            // query runs in the session that just inserted. Convert.ToInt32
                            // accepts the provider's numeric type but throws OverflowException
                            // above int range.
                            cmd.CommandText = cnx.LastInsertIdCommand;
                            this.pkid = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                        else if (cnx.DatabaseProvider == "FirebirdSql.Data.FirebirdClient")
                        {
                            // On Firebird the key was already chosen from the generator, so no
                            // read-back follows the insert.
                            cmd.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        // Reached when pkid is nonzero and the record is not Added, for instance
                        // through forceId; the insert runs once and no key is read back.
                        cmd.ExecuteNonQuery();
                    }

                    // With the state reset and pkid nonzero, a later saveToDB on this instance
                    // takes the update path.
                    this.recordState = RecordState.Unchanged;

                    return true;
                }
            }
            catch (Exception e)
            {
                // The message is kept for callers, and throw; rethrows with the original stack
                // trace, so callers of insertIntoDB must catch it rather than test a return value.
                lastError = e.Message;
                throw;
            }
        }


        /// <summary>
        /// Rewrites all fourteen non-key columns of the row whose code_raccourci matches. The
        /// affected-row count is not checked, so a key that matches no row still returns true.
        /// </summary>
        public override bool updateToDB(DbTransaction transac)
        {
            lastError = String.Empty;

            try
            {
                using (DbCommand cmd = cnx.Factory.CreateCommand())
                {
                    cmd.Connection = this.cnx.gynCnx;
                    cmd.Transaction = transac;

                    cmd.CommandText = cmd.CommandText = @"update OPT_RACCOURCI 
                        set libelle=@libelle, mnemonique=@mnemonique, chemin=@chemin, params=@params, ordre=@ordre, waitendprocess=@waitendprocess
, actiflogin=@actiflogin, actifliste=@actifliste, actifdossier=@actifdossier
, groups=@groups, users=@users, reduceapp=@reduceapp, imageindex=@imageindex, computername=@computername
where code_raccourci = @code_raccourci";

                    // The WHERE clause is bound from code_raccourci, not from pkid.
                    cmd.Parameters.Add(cnx.CreateParameter("code_raccourci", this.code_raccourci));
                    cmd.Parameters.Add(cnx.CreateParameter("libelle", this.libelle));
                    cmd.Parameters.Add(cnx.CreateParameter("mnemonique", this.mnemonique));
                    cmd.Parameters.Add(cnx.CreateParameter("chemin", this.chemin));
                    cmd.Parameters.Add(cnx.CreateParameter("params", this.parametres));
                    cmd.Parameters.Add(cnx.CreateParameter("ordre", this.ordre));
                    cmd.Parameters.Add(cnx.CreateParameter("waitendprocess", this.waitendprocess));
                    cmd.Parameters.Add(cnx.CreateParameter("actiflogin", this.actiflogin));
                    cmd.Parameters.Add(cnx.CreateParameter("actifliste", this.actifliste));
                    cmd.Parameters.Add(cnx.CreateParameter("actifdossier", this.actifdossier));
                    cmd.Parameters.Add(cnx.CreateParameter("groups", this.groups));
                    cmd.Parameters.Add(cnx.CreateParameter("users", this.users));
                    cmd.Parameters.Add(cnx.CreateParameter("reduceapp", this.reduceapp));
                    cmd.Parameters.Add(cnx.CreateParameter("imageindex", this.imageindex));
                    cmd.Parameters.Add(cnx.CreateParameter("computername", this.computername));

                    cmd.ExecuteNonQuery();

                    this.recordState = RecordState.Unchanged;

                    return true;
                }
            }
            catch (Exception e)
            {
                // Unlike insertIntoDB, failures here are not rethrown; the caller sees false and
                // reads the reason from lastError.
                lastError = e.Message;
                return false;
            }
        }
    }

}
