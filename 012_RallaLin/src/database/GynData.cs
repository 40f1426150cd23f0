/*
 * Maps derived record classes onto database tables and XML by reflection. The GynTableAttribute on
 * the concrete class names the table and the key column, and each public instance property without
 * XmlIgnore counts as a column; pkid reaches the key property by name. Constructors give every
 * column property a non-null default, then may load from a reader or from XML. Database loads and
 * saves use the Connexion in cnx, and saveToDB chooses insert or update from pkid and recordState.
 * New keys come from a Firebird generator before the insert, or from MySQL's last insert id after
 * it. insertPrepareCommand builds a reusable command for insertIntoDBWithCommand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace RallaLin.database
{
    /// <summary>
    /// GynData is a base class for implementing ORM classes
    /// Add the GynTableAttribute to the new class and implement the right properties with GynData.
    /// Each property marked with XmlIgnore will be ignored for the ORM (no Insert, update, read operation)
    /// </summary>
    [Serializable]
    public class GynData : IGynData
    {
        /// <summary>
        /// Tracks whether the record is new, modified, unchanged or deleted. BeginEdit and EndEdit
        /// set it, and loadFromDB, the insert, update and delete methods reset it when they finish.
        /// Because it is a field and not a property, the reflective property loops never see it;
        /// XmlIgnore keeps it out of ToXML.
        /// </summary>
        [XmlIgnore]
        public RecordState recordState;

        /// <summary>
        /// Flag carried with the record for callers; as a field it never becomes a column, and
        /// XmlIgnore keeps it out of ToXML output.
        /// </summary>
        [XmlIgnore]
        public bool Checked = false;

        /// <summary>
        /// Generic access to the primary key, whatever property holds it. XmlIgnore keeps this
        /// accessor itself out of every column loop and out of XML, so the key column is only ever
        /// handled through the property whose name equals KeyName.
        /// </summary>
        [XmlIgnore]
        public virtual int pkid
        {
            get
            {
                // GetCustomAttributes(false) looks only at attributes declared on the runtime
                // type, not inherited ones, so each concrete record class needs its own
                // GynTableAttribute. Without one the key reads as 0, which saveToDB treats as a
                // new record.
                GynTableAttribute dataTable = (GynTableAttribute)GetType().GetCustomAttributes(false).FirstOrDefault(t => t is GynTableAttribute);
                if (dataTable == null)
                {
                    return 0;
                }
                // The key property is found by an exact, case-sensitive match with KeyName; when
                // no property matches, the key also reads as 0.
                PropertyInfo pi = GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.Name == dataTable.KeyName);
                if (pi == null)
                {
                    return 0;
                }
                // The boxed value is unboxed straight to int, so the key property must be declared
                // as int; a short or long key makes this line throw InvalidCastException.
                return (int)pi.GetValue(this, null);
            }
            set
            {
                // Same lookup as the getter. When the attribute or the matching property is
                // missing, the assignment is silently dropped and the getter keeps returning 0.
                GynTableAttribute dataTable = (GynTableAttribute)GetType().GetCustomAttributes(false).FirstOrDefault(t => t is GynTableAttribute);
                if (dataTable == null)
                {
                    return;
                }
                PropertyInfo pi = GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(t => t.Name == dataTable.KeyName);
                if (pi == null)
                {
                    return;
                }
                // The key property must be an int property with a setter for the boxed int to be
                // accepted.
                pi.SetValue(this, value, null);
            }
        }

        /// <summary>
        /// Connection wrapper used by every database method. It must be set, through a constructor
        /// or directly, before loadFromDB, saveToDB, deleteFromDB or the insert helpers run,
        /// because they dereference it without a null check.
        /// </summary>
        [XmlIgnore]
        public Connexion cnx;

        /// <summary>
        /// Message of the most recent failure. Each operation clears it at the start, so it only
        /// ever describes the last call. XmlIgnore keeps it out of ToXML.
        /// </summary>
        [XmlIgnore]
        public string lastError = string.Empty;

        /// <summary>
        /// Every constructor calls InitDefaultValue first, so all column properties are non-null
        /// before a key, a connection or loaded data is applied. An override of InitDefaultValue
        /// runs before the derived class's own constructor body.
        /// </summary>
        public GynData()
        {
            InitDefaultValue();
        }

        /// <summary>
        /// Sets the key only. Nothing is read until cnx is assigned and loadFromDB is called.
        /// </summary>
        public GynData(int pkID)
        {
            InitDefaultValue();
            this.pkid = pkID;
        }

        /// <summary>
        /// Fills properties from the child elements of item in no namespace; properties whose
        /// element is absent keep their defaults.
        /// </summary>
        public GynData(System.Xml.Linq.XElement item)
        {
            InitDefaultValue();
            loadFromXML(item, null);
        }

        /// <summary>
        /// Same as the XElement constructor, but child elements are matched in ns.
        /// </summary>
        public GynData(System.Xml.Linq.XElement item, System.Xml.Linq.XNamespace ns)
        {
            InitDefaultValue();
            loadFromXML(item, ns);
        }

        /// <summary>
        /// Binds the record to a connection without loading anything. pkid stays 0, so a later
        /// saveToDB inserts.
        /// </summary>
        public GynData(Connexion pCnx)
        {
            InitDefaultValue();
            this.cnx = pCnx;
        }

        /// <summary>
        /// Gives the record both a connection and a key, ready for a parameterless loadFromDB call.
        /// </summary>
        public GynData(Connexion pCnx, int pkID)
        {
            InitDefaultValue();
            this.cnx = pCnx;
            this.pkid = pkID;
        }

        /// <summary>
        /// Copies the reader's current row, so the reader must already be positioned on a row. No
        /// connection is attached; cnx must be set before any database call.
        /// </summary>
        public GynData(DbDataReader reader)
        {
            InitDefaultValue();
            loadFromReader(reader);
        }

        /// <summary>
        /// Binds the connection and copies the reader's current row, so the record can be saved
        /// afterwards without further setup.
        /// </summary>
        public GynData(Connexion pCnx, DbDataReader reader)
        {
            InitDefaultValue();
            this.cnx = pCnx;
            loadFromReader(reader);
        }

        /// <summary>
        /// Takes a column map the caller built once, so a loop over many rows does not rebuild it
        /// for each record.
        /// </summary>
        public GynData(DbDataReader reader, Dictionary<string, int> fields)
        {
            InitDefaultValue();
            loadFromReader(reader, fields);
        }

        public GynData(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields)
        {
            InitDefaultValue();
            this.cnx = pCnx;
            loadFromReader(reader, fields);
        }

        /// <summary>
        /// Call before editing. A record without a key is flagged Added, so saveToDB inserts it
        /// even if a key value is assigned by hand before saving.
        /// </summary>
        public void BeginEdit()
        {
            if (pkid == 0)
            {
                recordState = RecordState.Added;
            }
        }

        /// <summary>
        /// Call after editing. Only an Unchanged record becomes Modified, so an Added or Deleted
        /// state set earlier is kept.
        /// </summary>
        public void EndEdit()
        {
            if (recordState == RecordState.Unchanged)
            {
                recordState = RecordState.Modified;
            }
        }

        /// <summary>
        /// Clone current object to dest
        /// </summary>
        /// <param name="destItem"></param>
        public void Clone(IGynData destItem)
        {
            try
            {
                // Copies every public instance property of this object that has no XmlIgnore onto
                // the same-named property of destItem, the key property included; properties
                // missing on the destination are skipped. Values are assigned as they are, so
                // byte[] arrays end up shared by both objects. Fields such as cnx and recordState
                // are not copied.
                PropertyInfo[] srcInfos = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                foreach (PropertyInfo srcInfo in srcInfos)
                {
                    if (srcInfo.GetCustomAttributes(false).Any(a => a is XmlIgnoreAttribute))
                    {
                        continue;
                    }
                    // Names must match exactly. A same-named property of an incompatible type, or
                    // one without a setter, makes SetValue throw, and the exception reaches the
                    // caller unchanged.
                    PropertyInfo pi = destItem.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).FirstOrDefault(t => t.Name == srcInfo.Name);
                    pi?.SetValue(destItem, srcInfo.GetValue(this, null), null);
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace; unlike the other methods, nothing is
                // stored in lastError.
                throw;
            }
        }

        /// <summary>
        /// Init Default value : 
        /// </summary>
        protected virtual void InitDefaultValue()
        {
            // Runs inside every constructor, so any failure here makes the construction itself
            // throw.
            lastError = string.Empty;
            // Each public instance property without XmlIgnore must have a setter and one of the
            // handled types. Anything else, such as a long, a Nullable<int> or a class-typed
            // property, reaches the final branch and throws.
            PropertyInfo[] infos = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            foreach (PropertyInfo info in infos)
            {
                if (info.GetCustomAttributes(false).Any(a => a is XmlIgnoreAttribute))
                {
                    continue;
                }
                try
                {
                    if (info.PropertyType == typeof(string) ||
                        info.PropertyType == typeof(char))
                    {
                        // A char property cannot hold a string, so it gets the char '\0'.
                        info.SetValue(this, info.PropertyType == typeof(char) ? (object)'\0' : string.Empty, null);
                    }
                    else if (info.PropertyType == typeof(byte[]))
                    {
                        // An empty array rather than null, so insertIntoDB, which skips
                        // null-valued properties, still writes this column.
                        info.SetValue(this, new byte[] { }, null);
                    }
                    else if (info.PropertyType == typeof(int) || info.PropertyType == typeof(short))
                    {
                        // The boxed int 0 does not fit a short property, so it is converted to
                        // the property's type.
                        info.SetValue(this, Convert.ChangeType(0, info.PropertyType), null);
                    }
                    else if (info.PropertyType == typeof(double))
                    {
                        info.SetValue(this, 0f, null);
                    }
                    else if (info.PropertyType == typeof(float))
                    {
                        info.SetValue(this, (float)0, null);
                    }
                    else if (info.PropertyType == typeof(decimal))
                    {
                        info.SetValue(this, (decimal)0, null);
                    }
                    else if (info.PropertyType == typeof(DateTime))
                    {
                        // DateTime.MinValue serves as the no-date marker: the insert and update
                        // methods write SQL null for it.
                        info.SetValue(this, DateTime.MinValue, null);
                    }
                    else if (info.PropertyType == typeof(bool))
                    {
                        info.SetValue(this, false, null);
                    }
                    else if (info.PropertyType.BaseType == typeof(Enum))
                    {
                        info.SetValue(this, 0, null);
                    }
                    else
                    {
                        // The message names the class, the property and the property's full type
                        // name. For example, a long property Score on a class Client gives
                        // Client.Score.System.Int64.
                        throw new Exception("PropertyType non géré : " + GetType().Name + "." + info.Name + "." + info.PropertyType.FullName);
                    }
                }
                catch (Exception e)
                {
                    // Keeps the message for callers, then rethrows; the first failing property
                    // stops the loop, so later properties get no default.
                    lastError = e.Message;
                    throw;
                }
            }
        }

        /// <summary>
        /// Load _this using _transaction with the _loadedId
        /// </summary>
        /// <param name="transac"></param>
        /// <param name="loadedId"></param>
        /// <returns></returns>
        public virtual bool loadFromDB(DbTransaction transac, int loadedId)
        {
            // Sets the key first, then loads within the given transaction. The new key stays in
            // place even when the load finds no row.
            pkid = loadedId;
            return loadFromDB(transac);
        }

        /// <summary>
        /// Load _this using loadedId
        /// </summary>
        /// <param name="loadedId"></param>
        /// <returns></returns>
        public virtual bool loadFromDB(int loadedId)
        {
            // Sets the key, then loads outside any transaction.
            pkid = loadedId;
            return loadFromDB();
        }

        /// <summary>
        /// Load _this from database with pkid
        /// </summary>
        /// <returns></returns>
        public virtual bool loadFromDB()
        {
            // The null literal binds to the DbTransaction overload because it cannot convert to
            // int, so the command runs with no transaction.
            return (loadFromDB(null));
        }

        /// <summary>
        /// Load _this from database with pkid with specific _transaction
        /// </summary>
        /// <param name="transac"></param>
        /// <returns></returns>
        public virtual bool loadFromDB(DbTransaction transac)
        {
            lastError = string.Empty;
            GynTableAttribute dataTable;
            bool rslt = false;
            int essai = 0;

            // Without a GynTableAttribute on the concrete class there is no table to query, so the
            // method returns false before touching cnx.
            dataTable = (GynTableAttribute)GetType().GetCustomAttributes(false).FirstOrDefault(t => t is GynTableAttribute);
            if (dataTable == null)
            {
                return false;
            }

            // pour gérer les plantages du serveur de BDD : on recommence X fois si le fetch échoue
            while (true)
            {
                // Opens the shared connection if needed. It is left open afterwards, which later
                // calls such as updateToDB depend on.
                if (cnx.gynCnx.State != ConnectionState.Open)
                {
                    cnx.gynCnx.Open();
                }

                using (DbCommand cmd = cnx.Factory.CreateCommand())
                {
                    cmd.Connection = cnx.gynCnx;
                    // Table and key names are formatted into the SQL text, while the key value
                    // travels as a parameter built by cnx.CreateParameter. For example, TableName
                    // client and KeyName id give select * from client where id = @id.
                    cmd.CommandText = string.Format("select * from {0} where {1} = @{1}", dataTable.TableName, dataTable.KeyName);
                    cmd.Parameters.Add(cnx.CreateParameter(dataTable.KeyName, pkid));
                    cmd.Transaction = transac;
                    try
                    {
                        using (DbDataReader reader = cmd.ExecuteReader())
                        {
                            // Only the first row is read. When no row matches, rslt stays false
                            // and the properties keep their previous values.
                            if (reader.Read())
                            {
                                rslt = loadFromReader(reader);
                            }
                            reader.Close();
                            // The record is marked Unchanged even when no row was found.
                            recordState = RecordState.Unchanged;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Counts failures. Each of the first four failures is followed by a close,
                        // a 500 ms pause, a reopen and a fresh command; the fifth failure stores
                        // its message and rethrows, so at most five attempts run.
                        essai++;
                        if (essai < 5)
                        {
                            // Errors while reconnecting are swallowed, so the next attempt decides
                            // the outcome.
                            try
                            {
                                cnx.gynCnx.Close();
                                Thread.Sleep(500);
                                cnx.gynCnx.Open();
                            }
                            catch
                            {
                            }
                            continue;
                        }
                        lastError = ex.Message;
                        throw;
                    }
                }
                // Reached only after a successful read; the loop repeats only through the continue
                // in the catch block.
                break;
            }
            return rslt;
        }

        /// <summary>
        /// Load _this from DbReader
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public virtual bool loadFromReader(DbDataReader reader)
        {
            // Rebuilds the column-name-to-ordinal map from the reader on every call; the overload
            // that takes fields avoids this when many rows are read.
            Dictionary<string, int> fields = GynDataUtil.fieldsList(reader);
            return loadFromReader(reader, fields);
        }

        /// <summary>
        /// Load _this from XML Item
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public virtual bool loadFromXML(System.Xml.Linq.XElement item, System.Xml.Linq.XNamespace ns = null)
        {
            // Clears lastError. Any conversion failure stores its message and rethrows; otherwise
            // the result is true.
            lastError = string.Empty;
            try
            {
                if (ns == null)
                {
                    // With XNamespace.None, ns + name is a plain local name, so unqualified child
                    // elements match.
                    ns = System.Xml.Linq.XNamespace.None;
                }
                PropertyInfo[] infos = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                foreach (PropertyInfo info in infos)
                {
                    if (info.GetCustomAttributes(false).Any(a => a is XmlIgnoreAttribute))
                    {
                        continue;
                    }
                    string fName = info.Name;
                    // An XmlElementAttribute changes the element name to look for. XmlSerializer
                    // applies the same renaming in ToXML, so the element names stay consistent
                    // with that output.
                    XmlElementAttribute xmlElementAttirbute = (XmlElementAttribute)info.GetCustomAttributes(false).FirstOrDefault(t => t is XmlElementAttribute);
                    if (xmlElementAttirbute != null)
                    {
                        fName = xmlElementAttirbute.ElementName;
                    }
                    // A property whose element is missing is left unchanged; when several elements
                    // share the name, only the first is read.
                    if (item.Element(ns + fName) != null)
                    {
                        if (info.PropertyType == typeof(Byte[]))
                        {
                            // Byte arrays are expected as base64 text, the form in which
                            // XmlSerializer writes byte[] members.
                            info.SetValue(this, Convert.FromBase64String(item.Element(ns + fName).Value), null);
                        }
                        else
                        {
                            // The invariant culture makes parsing independent of machine settings:
                            // 3.5 reads as three and a half even where the comma is the decimal
                            // separator.
                            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InvariantCulture;
                            // The converter is picked by property type, so any type with a string
                            // converter works here, enums included, which convert from their
                            // member names.
                            TypeConverter converter = TypeDescriptor.GetConverter(info.PropertyType);
                            info.SetValue(this, converter.ConvertFrom(null, culture, item.Element(ns + fName).Value), null);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Load _this from DbReader using some fields
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        public virtual bool loadFromReader(DbDataReader reader, Dictionary<string, int> fields)
        {
            // lastError is reset. Any reader or conversion failure stores its message and
            // rethrows, so this method never returns false.
            lastError = string.Empty;

            try
            {
                PropertyInfo[] infos = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                foreach (PropertyInfo info in infos)
                {
                    if (info.GetCustomAttributes(false).Any(a => a is XmlIgnoreAttribute))
                    {
                        continue;
                    }
                    // A column is read only when GynDataUtil.CanRead accepts the property name,
                    // and its ordinal is then looked up in fields under that same name.
                    if (GynDataUtil.CanRead(fields, reader, info.Name))
                    {
                        if (info.PropertyType == typeof(string) ||
                            info.PropertyType == typeof(char))
                        {
                            // A char property takes the first character, or '\0' for an empty text.
                            info.SetValue(this, info.PropertyType == typeof(char) ? (object)reader.GetString(fields[info.Name]).FirstOrDefault() : reader.GetString(fields[info.Name]), null);
                        }
                        else if (info.PropertyType == typeof(byte[]) ||
                            info.PropertyType == typeof(Byte[]))
                        {
                            // Binary columns are assigned directly, and text columns go through
                            // GynDataUtil.StringToBytes. A column of any other type leaves the
                            // property as it was.
                            if (reader.GetFieldType(fields[info.Name]) == typeof(Byte[]))
                            {
                                info.SetValue(this, reader.GetValue(fields[info.Name]), null);
                            }
                            if (reader.GetFieldType(fields[info.Name]) == typeof(string) ||
                                reader.GetFieldType(fields[info.Name]) == typeof(string))
                            {
                                info.SetValue(this, GynDataUtil.StringToBytes(reader.GetString(fields[info.Name])), null);
                            }
                        }
                        else if (info.PropertyType == typeof(int) || info.PropertyType == typeof(short))
                        {
                            // Reads an int and narrows it for short properties. Convert.ChangeType
                            // throws OverflowException when the value does not fit, for example
                            // 40000 read into a short.
                            info.SetValue(this, Convert.ChangeType(reader.GetInt32(fields[info.Name]), info.PropertyType), null);
                        }
                        else if (info.PropertyType == typeof(double))
                        {
                            double val;
                            // The column is read through GetDecimal and cast, so the provider must
                            // be able to return this column as decimal.
                            val = (double)reader.GetDecimal(fields[info.Name]);
                            info.SetValue(this, val, null);
                        }
                        else if (info.PropertyType == typeof(float) || info.PropertyType == typeof(decimal))
                        {
                            // A float property cannot take a decimal value, so the value is
                            // converted to the property's type.
                            info.SetValue(this, Convert.ChangeType(reader.GetDecimal(fields[info.Name]), info.PropertyType), null);
                        }
                        else if (info.PropertyType == typeof(DateTime))
                        {
                            try
                            {
                                // DateTime columns are read directly. If that fails, the value is
                                // treated as a TimeSpan, as time-of-day columns return, and added
                                // to DateTime.MinValue, so 08:30:00 becomes 08:30 on
                                // DateTime.MinValue's day. A value that is not a TimeSpan fails
                                // the cast and is rethrown by the outer catch.
                                info.SetValue(this, reader.GetDateTime(fields[info.Name]), null);
                            }
                            catch
                            {
                                DateTime val;
                                val = DateTime.MinValue + (TimeSpan)reader[fields[info.Name]];
                                info.SetValue(this, val, null);
                            }
                        }
                        else if (info.PropertyType == typeof(bool))
                        {
                            info.SetValue(this, reader.GetBoolean(fields[info.Name]), null);
                        }
                        else if (info.PropertyType.BaseType == typeof(Enum))
                        {
                            // Enum columns are read as integers.
                            info.SetValue(this, reader.GetInt32(fields[info.Name]), null);
                        }
                        else
                        {
                            // Any other property type stops the load with an exception naming the
                            // property and its type.
                            throw new Exception("PropertyType non géré : " + info.Name + " " + info.PropertyType.Name);
                        }
                    }
                    else
                    {
                        // When no readable column exists, a GynFieldDefaultValue attribute, if
                        // present, supplies the value. Otherwise the property keeps what
                        // InitDefaultValue or an earlier load put there.
                        GynFieldDefaultValue gynFieldDefaultValue = (GynFieldDefaultValue)info.GetCustomAttributes(false).FirstOrDefault(t => t is GynFieldDefaultValue);
                        if (gynFieldDefaultValue != null)
                        {
                            info.SetValue(this, gynFieldDefaultValue.Value, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                throw;
            }
            return true;
        }

        /// <summary>
        /// Indicates if _this can is allowed to be deleted tfrom _database
        /// </summary>
        /// <param name="transac"></param>
        /// <returns></returns>
        public virtual bool allowToDeleteFromDB(DbTransaction transac)
        {
            // The base answer is true; derived classes can override it to refuse a deletion.
            // deleteFromDB does not call it, so callers check it first.
            return true;
        }

        /// <summary>
        /// Delete _this from _database using deleteTransaction
        /// </summary>
        /// <param name="transac"></param>
        /// <returns></returns>
        public virtual bool deleteFromDB(DbTransaction transac = null)
        {
            lastError = string.Empty;
            try
            {
                // Returns false when the class has no GynTableAttribute.
                GynTableAttribute dataTable = (GynTableAttribute)GetType().GetCustomAttributes(false).FirstOrDefault(t => t is GynTableAttribute);
                if (dataTable == null)
                {
                    return false;
                }
                // The integer key is formatted straight into the SQL text. For example, table
                // client, key id and pkid 42 give delete from client where id = 42.
                string strRqt = string.Format("delete from {0} where {1} = {2}",
                    dataTable.TableName, dataTable.KeyName, pkid);
                // Runs through the Connexion helper with the optional transaction. An exception
                // stores its message in lastError and is rethrown.
                cnx.ExecuteNonQuery(strRqt, transac);
                // Marked Deleted even if no row matched the key.
                recordState = RecordState.Deleted;
                return true;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Save _this using transaction with ORM
        /// transac = null is not transaction is used
        /// </summary>
        /// <param name="transac"></param>
        /// <returns></returns>
        public virtual bool saveToDB(DbTransaction transac = null)
        {
            // New records, those with no key or flagged Added, are inserted. Every other record is
            // updated whatever its state, Unchanged ones included.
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
        /// UpdateToDB...
        /// </summary>
        /// <param name="transac"></param>
        /// <returns></returns>
        public virtual bool updateToDB(DbTransaction transac = null)
        {
            string rsql="";
            lastError = string.Empty;
            try
            {
                // Returns false, without an exception, when the class has no GynTableAttribute.
                GynTableAttribute dataTable = (GynTableAttribute)GetType().GetCustomAttributes(false).FirstOrDefault(t => t is GynTableAttribute);
                if (dataTable == null)
                {
                    return false;
                }
                using (DbCommand cmd = cnx.Factory.CreateCommand())
                {
                    // The shared connection is used without being opened, so it must already be
                    // open, for example after an earlier loadFromDB.
                    cmd.Connection = cnx.gynCnx;
                    cmd.Transaction = transac;
                    // {0} and {1} stay as placeholders until the final string.Format fills in the
                    // table and key names.
                    string strRqt = "update {0} set ";
                    PropertyInfo[] infos = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                    foreach (PropertyInfo info in infos)
                    {
                        if (info.GetCustomAttributes(false).Any(a => a is XmlIgnoreAttribute))
                        {
                            continue;
                        }
                        // The key column is not part of the SET list; its value is only added as
                        // the parameter the WHERE clause uses.
                        if (info.Name == dataTable.KeyName)
                        {
                            cmd.Parameters.Add(cnx.CreateParameter(info.Name, info.GetValue(this, null)));
                        }
                        else if (info.PropertyType == typeof(DateTime))
                        {
                            // DateTime.MinValue is written as SQL null, the reverse of the default
                            // InitDefaultValue sets.
                            if ((DateTime)info.GetValue(this, null) == DateTime.MinValue)
                            {
                                strRqt += string.Format("{0}=null, ", info.Name);
                            }
                            else
                            {
                                strRqt += string.Format("{0}=@{0}, ", info.Name);
                                cmd.Parameters.Add(cnx.CreateParameter(info.Name, info.GetValue(this, null)));
                            }
                        }
                        else if (info.PropertyType == typeof(byte[]))
                        {
                            strRqt += string.Format("{0}=@{0}, ", info.Name);
                            // byte[] values are sent as text made by GynDataUtil.BytesToString,
                            // the counterpart of StringToBytes used when loading text columns.
                            cmd.Parameters.Add(cnx.CreateParameter(info.Name, GynDataUtil.BytesToString(info.GetValue(this, null) as byte[])));
                        }
                        else
                        {
                            // A GynFieldAttribute declares a sentinel NullValue, and a property
                            // equal to it is written as null. Equals is called on the sentinel, so
                            // a boxed int 0 sentinel matches an int property holding 0 but not a
                            // short holding 0.
                            GynFieldAttribute gynFieldAttribute = (GynFieldAttribute)info.GetCustomAttributes(false).FirstOrDefault(t => t is GynFieldAttribute);
                            if (gynFieldAttribute != null)
                            {
                                if (gynFieldAttribute.NullValue.Equals(info.GetValue(this, null)))
                                {
                                    strRqt += string.Format("{0}=null, ", info.Name);
                                }
                                else
                                {
                                    strRqt += string.Format("{0}=@{0}, ", info.Name);
                                    cmd.Parameters.Add(cnx.CreateParameter(info.Name, info.GetValue(this, null)));
                                }
                            }
                            else
                            {
                                // Without the attribute, only a null value becomes SQL null.
                                if (info.GetValue(this, null) != null)
                                {
                                    strRqt += string.Format("{0}=@{0}, ", info.Name);
                                    cmd.Parameters.Add(cnx.CreateParameter(info.Name, info.GetValue(this, null)));
                                }
                                else
                                {
                                    strRqt += string.Format("{0}=null, ", info.Name);
                                }
                            }
                        }
                    }
                    if (strRqt.Length > 0)
                    {
                        // Drops the trailing comma and space left after the last column.
                        strRqt = strRqt.Remove(strRqt.Length - 2, 2);
                    }
                    strRqt += " where {1} = @{1}";
                    // Example: table client, key id, properties name and born, with born at
                    // DateTime.MinValue, give update client set name=@name, born=null where id =
                    // @id, with parameters for name and id; column order follows GetProperties.
                    cmd.CommandText = string.Format(strRqt, dataTable.TableName, dataTable.KeyName);

                    cmd.ExecuteNonQuery();
                    // On success the record is Unchanged again.
                    recordState = RecordState.Unchanged;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Unlike the insert methods, a failure is not rethrown: the message goes to
                // lastError and false is returned, so callers of saveToDB and updateToDB must test
                // the result.
                lastError = ex.Message+"\r\n"+rsql;
                return false;
            }
        }

        /// <summary>
        /// InsertIntoDB...
        /// </summary>
        /// <param name="transac"></param>
        /// <returns></returns>
        public virtual bool insertIntoDB(DbTransaction transac = null)
        {
            // Normal insert: a new record gets its key from the database instead of using the key
            // it holds.
            return (insertIntoDB(transac, false));
        }

        /// <summary>
        /// Insert _this with forceId
        /// </summary>
        /// <param name="transac"></param>
        /// <param name="forceId"></param>
        /// <returns></returns>
        public virtual bool insertIntoDB(DbTransaction transac, bool forceId)
        {
            string rsql="";

            lastError = string.Empty;
            try
            {
                GynTableAttribute dataTable = (GynTableAttribute)GetType().GetCustomAttributes(false).FirstOrDefault(t => t is GynTableAttribute);
                if (dataTable == null)
                {
                    return false;
                }
                // The key is allocated in advance only when the table has a key column, the key is
                // not forced and the record is new. On Firebird the next value comes from a
                // generator named G followed by the upper-cased table name, for example GCLIENT
                // for table client, and is stored in pkid so the key is inserted like any other
                // column.
                if (dataTable.KeyName != null && !forceId) // case keyname = null no generator
                    if (pkid == 0 || recordState == RecordState.Added)
                    {
                        if (cnx.DatabaseProvider == "FirebirdSql.Data.FirebirdClient")
                        {
                            DbCommand cmdx = this.cnx.CreateCommand();
                            cmdx.Connection = this.cnx.gynCnx;
                            cmdx.Transaction = transac;
                            cmdx.CommandText = "SELECT GEN_ID(G" + dataTable.TableName.ToUpper() + ",1) FROM RDB$DATABASE";

                            // The generator value arrives as a boxed long and is narrowed to int
                            // for the key property.
                            pkid = (int)((long)cmdx.ExecuteScalar());
                            cmdx.Dispose();
                        }
                    }

                using (DbCommand cmd = cnx.Factory.CreateCommand())
                {
                    cmd.Connection = cnx.gynCnx;
                    cmd.Transaction = transac;
                    string strRqt = "insert into {0} (";
                    string strValues = ") VALUES ( ";
                    PropertyInfo[] infos = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                    foreach (PropertyInfo info in infos)
                    {
                        if (info.GetCustomAttributes(false).Any(a => a is XmlIgnoreAttribute))
                        {
                            continue;
                        }
                        // Null-valued properties are left out of both lists, so the database
                        // applies the column's own default.
                        if (info.GetValue(this, null) == null)
                        {
                            continue;
                        }
                        if (!forceId && (pkid == 0 || recordState == RecordState.Added))
                        {
                            // For a new record on the MySQL provider, the key column is omitted so
                            // the server assigns it; with forceId the stored key is inserted
                            // instead.
                            if (info.Name == dataTable.KeyName && cnx.DatabaseProvider == "Devart.Data.MySql")
                            {
                                continue;
                            }
                        }
                        {
                            // The column and value lists grow in step: each column name added here
                            // gets exactly one value entry, either a parameter or a literal null.
                            strRqt += string.Format("{0}, ", info.Name);
                            if (info.PropertyType == typeof(DateTime))
                            {
                                if ((DateTime)info.GetValue(this, null) == DateTime.MinValue)
                                {
                                    strValues += "null, ";
                                }
                                else
                                {
                                    strValues += string.Format("@{0}, ", info.Name);
                                    cmd.Parameters.Add(cnx.CreateParameter(info.Name, info.GetValue(this, null)));
                                }
                            }
                            else if (info.PropertyType == typeof(byte[]))
                            {
                                strValues += string.Format("@{0}, ", info.Name);
                                cmd.Parameters.Add(cnx.CreateParameter(info.Name, GynDataUtil.BytesToString(info.GetValue(this, null) as byte[])));
                            }
                            else
                            {
                                GynFieldAttribute gynFieldAttribute = (GynFieldAttribute)info.GetCustomAttributes(false).FirstOrDefault(t => t is GynFieldAttribute);
                                if (gynFieldAttribute != null)
                                {
                                    if (gynFieldAttribute.NullValue.Equals(info.GetValue(this, null)))
                                    {
                                        strValues += "null, ";
                                    }
                                    else
                                    {
                                        strValues += string.Format("@{0}, ", info.Name);
                                        cmd.Parameters.Add(cnx.CreateParameter(info.Name, info.GetValue(this, null)));
                                    }
                                }
                                else
                                {
                                    if (info.GetValue(this, null) != null)
                                    {
                                        strValues += string.Format("@{0}, ", info.Name);
                                        cmd.Parameters.Add(cnx.CreateParameter(info.Name, info.GetValue(this, null)));
                                    }
                                    else
                                    {
                                        strValues += "null, ";
                                    }
                                }
                            }
                        }
                    }
                    if (strRqt.Length > 0)
                    {
                        strRqt = strRqt.Remove(strRqt.Length - 2, 2);
                    }
                    if (strValues.Length > 0)
                    {
                        strValues = strValues.Remove(strValues.Length - 2, 2);
                    }
                    // Example: properties id and name give insert into client (id, name) VALUES (
                    // @id, @name) once the table name is formatted in.
                    strRqt = strRqt + strValues + ")";
                    cmd.CommandText = string.Format(strRqt, dataTable.TableName, dataTable.KeyName);
                    if (!forceId && (pkid == 0 || recordState == RecordState.Added))
                    {
                        // MySQL: after the insert, the same command is reused with
                        // cnx.LastInsertIdCommand to read the generated key into pkid, but only
                        // when the table has a key column.
                        if (cnx.DatabaseProvider == "Devart.Data.MySql")
                        {
                            cmd.ExecuteNonQuery();
                            if (dataTable.KeyName != null)
                            {
                                cmd.CommandText = cnx.LastInsertIdCommand;
                                pkid = Convert.ToInt32(cmd.ExecuteScalar());
                            }
                        }
                        else if (cnx.DatabaseProvider == "FirebirdSql.Data.FirebirdClient")
                        {
                            // Firebird: the key was already fetched from the generator, so only
                            // the insert runs.
                            cmd.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        // Existing records and forced keys: one plain insert with the key as
                        // stored.
                        cmd.ExecuteNonQuery();
                    }
                    // The record becomes Unchanged, so a later saveToDB updates it instead of
                    // inserting again, provided pkid is now non-zero.
                    this.recordState = RecordState.Unchanged;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Stores the message and rethrows, unlike updateToDB, which returns false.
                lastError = ex.Message + "\r\n" + rsql;
                throw;
            }
        }

        /// <summary>
        /// Insert _this using command
        /// </summary>
        /// <param name="transac"></param>
        /// <param name="command"></param>
        /// <param name="forceId"></param>
        /// <returns></returns>
        public virtual bool insertIntoDBWithCommandV1(DbTransaction transac, DbCommand command, bool forceId)
        {
            lastError = string.Empty;
            try
            {
                GynTableAttribute dataTable = (GynTableAttribute)GetType().GetCustomAttributes(false).FirstOrDefault(t => t is GynTableAttribute);
                if (dataTable == null)
                {
                    return false;
                }
                // Same Firebird key pre-allocation as insertIntoDB, done before any parameter is
                // filled so the key parameter receives the new value.
                if (!forceId && (pkid == 0 || recordState == RecordState.Added))
                {
                    if (cnx.DatabaseProvider == "FirebirdSql.Data.FirebirdClient")
                    {
                        DbCommand cmdx = this.cnx.CreateCommand();
                        cmdx.Connection = this.cnx.gynCnx;
                        cmdx.Transaction = transac;
                        cmdx.CommandText = "SELECT GEN_ID(G" + dataTable.TableName.ToUpper() + ",1) FROM RDB$DATABASE";

                        pkid = (int)((long)cmdx.ExecuteScalar());
                        cmdx.Dispose();
                    }
                }
                // The caller's command is bound to the shared connection and the given transaction
                // on each call, so one command can serve several transactions.
                command.Connection = cnx.gynCnx;
                command.Transaction = transac;
                // Parameters are addressed by name: the command must hold a parameter named @ plus
                // the property name for each non-ignored property that gets a value below.
                PropertyInfo[] infos = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                foreach (PropertyInfo info in infos)
                {
                    if (info.GetCustomAttributes(false).Any(a => a is XmlIgnoreAttribute))
                    {
                        continue;
                    }
                    if (info.GetValue(this, null) == null)
                    {
                        // Else the parameter keeps the value of the previous insert.
                        command.Parameters["@" + info.Name].Value = null;
                        continue;
                    }
                    // For a new MySQL record without forceId, the key parameter is not assigned
                    // and keeps whatever value it already holds.
                    if (!forceId && (pkid == 0 || recordState == RecordState.Added))
                    {
                        if (info.Name == dataTable.KeyName && cnx.DatabaseProvider == "Devart.Data.MySql")
                        {
                            continue;
                        }
                    }
                    {
                        if (info.PropertyType == typeof(DateTime))
                        {
                            // DateTime.MinValue becomes a null parameter value, as in
                            // insertIntoDB.
                            if ((DateTime)info.GetValue(this, null) == DateTime.MinValue)
                            {
                                command.Parameters["@" + info.Name].Value = null;
                            }
                            else
                            {
                                command.Parameters["@" + info.Name].Value = info.GetValue(this, null);
                            }
                        }
                        else if (info.PropertyType == typeof(byte[]))
                        {
                            // byte[] values are sent as text from GynDataUtil.BytesToString.
                            command.Parameters["@" + info.Name].Value = GynDataUtil.BytesToString(info.GetValue(this, null) as byte[]);
                        }
                        else
                        {
                            GynFieldAttribute gynFieldAttribute = (GynFieldAttribute)info.GetCustomAttributes(false).FirstOrDefault(t => t is GynFieldAttribute);
                            if (gynFieldAttribute != null)
                            {
                                // The same NullValue sentinel rule as in updateToDB applies.
                                if (gynFieldAttribute.NullValue.Equals(info.GetValue(this, null)))
                                {
                                    command.Parameters["@" + info.Name].Value = null;
                                }
                                else
                                {
                                    command.Parameters["@" + info.Name].Value = info.GetValue(this, null);
                                }
                            }
                            else
                            {
                                if (info.GetValue(this, null) != null)
                                {
                                    command.Parameters["@" + info.Name].Value = info.GetValue(this, null);
                                }
                                else
                                {
                                    command.Parameters["@" + info.Name].Value = null;
                                }
                            }
                        }

                    }
                }
                // Execution depends on the provider. On MySQL the insert runs, and unless the key
                // is forced, LAST_INSERT_ID() is read through a second command on the same
                // connection and transaction. On Firebird the insert runs with the pre-fetched
                // key. A record that already has a key runs the insert directly.
                if (pkid == 0 || recordState == RecordState.Added)
                {
                    if (cnx.DatabaseProvider == "Devart.Data.MySql")
                    {
                        command.ExecuteNonQuery();
                        if (!forceId)
                        {
                            DbCommand cmd = this.cnx.CreateCommand();
                            cmd.Connection = this.cnx.gynCnx;
                            cmd.Transaction = transac;
                            cmd.CommandText = "SELECT LAST_INSERT_ID()";
                            // LAST_INSERT_ID() is per connection and is read right after the
                            // insert, so it returns the key this insert generated.
                            pkid = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                    }
                    else if (cnx.DatabaseProvider == "FirebirdSql.Data.FirebirdClient")
                    {
                        command.ExecuteNonQuery();
                    }
                }
                else
                {
                    command.ExecuteNonQuery();
                }

                // The record is Unchanged after a successful insert.
                this.recordState = RecordState.Unchanged;

                return true;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Insert _this with command
        /// </summary>
        /// <param name="transac"></param>
        /// <param name="command"></param>
        /// <param name="forceId"></param>
        /// <returns></returns>
        public virtual bool insertIntoDBWithCommand(DbTransaction transac, DbCommand command, bool forceId)
        {
            lastError = string.Empty;
            GynTableAttribute dataTable;

            try
            {
                dataTable = (GynTableAttribute)GetType().GetCustomAttributes(false).FirstOrDefault(t => t is GynTableAttribute);
                if (dataTable == null)
                {
                    return false;
                }
                // Same Firebird key pre-allocation as insertIntoDB.
                if (!forceId && (pkid == 0 || recordState == RecordState.Added))
                {
                    if (cnx.DatabaseProvider == "FirebirdSql.Data.FirebirdClient")
                    {
                        DbCommand cmdx = cnx.CreateCommand();
                        cmdx.Connection = cnx.gynCnx;
                        cmdx.Transaction = transac;
                        cmdx.CommandText = "SELECT GEN_ID(G" + dataTable.TableName.ToUpper() + ",1) FROM RDB$DATABASE";

                        pkid = (int)((long)cmdx.ExecuteScalar());
                        cmdx.Dispose();
                    }
                }
                // iParam walks the command's parameters by position, in step with the property
                // loop, so it must follow the same order and the same key skip that
                // insertPrepareCommand used when it created them.
                int iParam = 0;
                command.Connection = cnx.gynCnx;
                command.Transaction = transac;
                // Relies on GetProperties returning the properties in the same order as when the
                // command was prepared. The record must also share the new or existing state and
                // the forceId of the record that prepared the command: on MySQL a command prepared
                // for a new record has no key parameter, and filling it from a record with a key
                // would shift each later value by one position.
                PropertyInfo[] infos = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                foreach (PropertyInfo info in infos)
                {
                    if (info.GetCustomAttributes(false).Any(a => a is XmlIgnoreAttribute))
                    {
                        continue;
                    }
                    if (info.GetValue(this, null) == null)
                    {
                        // insertPrepareCommand made a parameter for this property too.
                        command.Parameters[iParam++].Value = null;
                        continue;
                    }
                    if (!forceId && (pkid == 0 || recordState == RecordState.Added))
                    {
                        if (info.Name == dataTable.KeyName && cnx.DatabaseProvider == "Devart.Data.MySql")
                        {
                            continue;
                        }
                    }
                    {
                        if (info.PropertyType == typeof(DateTime))
                        {
                            if ((DateTime)info.GetValue(this, null) == DateTime.MinValue)
                            {
                                command.Parameters[iParam].Value = null;
                            }
                            else
                            {
                                command.Parameters[iParam].Value = info.GetValue(this, null);
                            }
                        }
                        else if (info.PropertyType == typeof(byte[]))
                        {
                            command.Parameters[iParam].Value = GynDataUtil.BytesToString(info.GetValue(this, null) as byte[]);
                        }
                        else
                        {
                            GynFieldAttribute gynFieldAttribute = (GynFieldAttribute)info.GetCustomAttributes(false).FirstOrDefault(t => t is GynFieldAttribute);
                            if (gynFieldAttribute != null)
                            {
                                if (gynFieldAttribute.NullValue.Equals(info.GetValue(this, null)))
                                {
                                    command.Parameters[iParam].Value = null;
                                }
                                else
                                {
                                    command.Parameters[iParam].Value = info.GetValue(this, null);
                                }
                            }
                            else
                            {
                                if (info.GetValue(this, null) != null)
                                {
                                    command.Parameters[iParam].Value = info.GetValue(this, null);
                                }
                                else
                                {
                                    command.Parameters[iParam].Value = null;
                                }
                            }
                        }
                        // Advances only for properties that received a value in this block; the
                        // null case advances it above, and the skipped MySQL key never does.
                        iParam++;
                    }
                }
                // Same provider-dependent execution as insertIntoDBWithCommandV1, including the
                // LAST_INSERT_ID() read on MySQL.
                if (pkid == 0 || recordState == RecordState.Added)
                {
                    if (cnx.DatabaseProvider == "Devart.Data.MySql")
                    {
                        command.ExecuteNonQuery();
                        if (!forceId)
                        {
                            DbCommand cmd = cnx.CreateCommand();
                            cmd.Connection = cnx.gynCnx;
                            cmd.Transaction = transac;
                            cmd.CommandText = "SELECT LAST_INSERT_ID()";
                            pkid = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                    }
                    else if (cnx.DatabaseProvider == "FirebirdSql.Data.FirebirdClient")
                    {
                        command.ExecuteNonQuery();
                    }
                }
                else
                {
                    command.ExecuteNonQuery();
                }

                // The record is Unchanged after a successful insert.
                this.recordState = RecordState.Unchanged;

                return true;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                throw;
            }
        }

        /// <summary>
        /// Prepare Insert command for _this
        /// The prepare command can then be pass to the method : insertIntoDBWithCommand(DbTransaction transac, DbCommand prepareCommand,forceId)
        /// This method reduces execution time when you have to insert lot of data.
        /// </summary>
        /// <param name="forceId"></param>
        /// <returns></returns>
        public virtual DbCommand insertPrepareCommand(bool forceId)
        {
            // The command is created before the try block and handed to the caller, who owns it
            // and disposes it after the last insert. No transaction is set here, because
            // insertIntoDBWithCommand assigns one on each call.
            DbCommand cmd = cnx.Factory.CreateCommand();
            lastError = string.Empty;
            try
            {
                GynTableAttribute dataTable = (GynTableAttribute)GetType().GetCustomAttributes(false).FirstOrDefault(t => t is GynTableAttribute);
                if (dataTable == null)
                {
                    // A class without GynTableAttribute yields null instead of a command.
                    return null;
                }
                cmd.Connection = cnx.gynCnx;
                string strRqt = "insert into {0} (";
                string strValues = ") VALUES ( ";
                PropertyInfo[] infos = GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
                foreach (PropertyInfo info in infos)
                {
                    if (info.GetCustomAttributes(false).Any(a => a is XmlIgnoreAttribute))
                    {
                        continue;
                    }
                    // Unlike insertIntoDB, null-valued properties are not skipped, so the column
                    // list stays fixed for every record inserted with this command. For a new
                    // MySQL record without forceId, the key column is left out and the server
                    // generates it.
                    if (!forceId && (pkid == 0 || recordState == RecordState.Added))
                    {
                        if (info.Name == dataTable.KeyName && cnx.DatabaseProvider == "Devart.Data.MySql")
                        {
                            continue;
                        }
                    }
                    strRqt += string.Format("{0}, ", info.Name);
                    strValues += string.Format("@{0}, ", info.Name);
                    // This object's current values serve only as initial parameter values;
                    // insertIntoDBWithCommand overwrites them by position for each record.
                    cmd.Parameters.Add(cnx.CreateParameter(info.Name, info.GetValue(this, null)));
                }
                if (strRqt.Length > 0)
                {
                    strRqt = strRqt.Remove(strRqt.Length - 2, 2);
                }
                if (strValues.Length > 0)
                {
                    strValues = strValues.Remove(strValues.Length - 2, 2);
                }
                strRqt = strRqt + strValues + ")";
                cmd.CommandText = string.Format(strRqt, dataTable.TableName, dataTable.KeyName);
                // Prepare asks the provider to compile the statement once, so repeated executions
                // with new parameter values avoid parsing it again.
                cmd.Prepare();
                return cmd;
            }
            catch (Exception ex)
            {
                lastError = ex.Message;
                // Stores the message and rethrows.
                throw;
            }
        }

        /// <summary>
        /// Serialize _this to an XML string without declaration
        /// </summary>
        /// <param name="identer"></param>
        /// <returns></returns>
        public string ToXML(bool identer = false)
        {
            using (StringWriter stringWriter = new StringWriter())
            {
                // Omits the XML declaration and indents only when identer is true, giving a
                // fragment that can be embedded in other XML.
                XmlWriterSettings settings = new XmlWriterSettings() { OmitXmlDeclaration = true, Indent = identer };
                XmlWriter writer = XmlWriter.Create(stringWriter, settings);
                // Mapping the empty prefix to the empty namespace stops XmlSerializer from adding
                // the xsi and xsd namespace declarations to the root element.
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add(string.Empty, string.Empty);
                // Serializes the runtime type, so a derived class's own properties are written,
                // and members marked XmlIgnore, including pkid, cnx, lastError, recordState and
                // Checked, are left out. XmlSerializer needs a public parameterless constructor on
                // the derived class.
                XmlSerializer serializer = new XmlSerializer(GetType());
                serializer.Serialize(writer, this, namespaces);
                // Returns the text the writer collected in the StringWriter.
                return stringWriter.ToString();
            }
        }
    }
}
