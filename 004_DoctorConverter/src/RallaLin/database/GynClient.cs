/*
 * Loads a client's database connection settings and working directories from an ini file and turns
 * them into a provider name and a connection string. loadClientConfig finds the ini either from an
 * explicit path or from an HKLM registry value naming its folder. It then reads the connection
 * keys from one section (CNX by default) and the paths from CHEMINS into the public fields and
 * Chemins. ConnectionString and DatabaseProvider read those fields, so they give meaningful
 * results only after a successful load. Failures come back as a false return, with the reason in
 * lastError.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows;
using Microsoft.Win32;

using RallaLin.library;

namespace RallaLin.database
{
    public class GynClient
    {
        /// <summary>
        /// Provider invariant names returned by DatabaseProvider.
        /// </summary>
        private const string firebird = "FirebirdSql.Data.FirebirdClient";
        private const string mysql = "Devart.Data.MySql";

        /// <summary>
        /// The constructor and loadClientConfig set its path fields; several of them are passed by
        /// ref so a trailing backslash can be added.
        /// </summary>
        public Chemins Chemins = new Chemins();

        public string ParamFilePath = string.Empty;
        public string ParamFileName = string.Empty;

        public string DataBaseName = string.Empty;
        public string DataBaseType = string.Empty;
        public string Login = string.Empty;
        public string Password = string.Empty;
        public string Host = string.Empty;
        public string HostName = string.Empty;
        public string Charset = string.Empty;
        public bool InnoDB = true;
        /// <summary>
        /// loadClientConfig replaces this initial value with the ini's Port key, or with an empty
        /// string when the key is absent.
        /// </summary>
        public string Port = "3306";
        public string Protocole = string.Empty;

        /// <summary>
        /// Set on each false return from loadClientConfig and never cleared, so it can hold a stale
        /// message after a later success.
        /// </summary>
        public string lastError = string.Empty;

        public GynClient()
        {
            this.Chemins.ServerDir = string.Empty;
            this.Chemins.Modele = string.Empty;
            this.Chemins.Courrier = string.Empty;
            this.Chemins.Piece = string.Empty;
            this.Chemins.hPrim = string.Empty;
            this.Chemins.Ged = string.Empty;
            this.Chemins.ModGed = string.Empty;
            this.Chemins.Param = string.Empty;
            this.Chemins.Gups = string.Empty;
            this.Chemins.Maj = string.Empty;
            this.Chemins.Mups = string.Empty;
            this.Chemins.Logs = string.Empty;
            this.Chemins.ProgData = string.Empty;
        }

        /// <summary>
        /// Adds a backslash to Chemins.Piece itself, then builds Piece\&lt;four-digit
        /// year&gt;\&lt;two-digit month&gt;\ from today's date and creates it. CreateDirectory does
        /// nothing when the folder already exists.
        /// </summary>
        public string CheminNouvellePiece()
        {
            LibFileDir.AppendBackSlash(
                ref this.Chemins.Piece);
            var WDate = this.Chemins.Piece + DateTime.Today.ToString("yyyy") + "\\" + DateTime.Today.ToString("MM") + "\\";
            System.IO.Directory.CreateDirectory(WDate);
            return WDate;
        }

        /// <summary>
        /// Both short overloads end in the three-argument one with the CNX section; this one passes
        /// no explicit path, which selects the registry lookup.
        /// </summary>
        public bool loadClientConfig()
        {
            return loadClientConfig(string.Empty);
        }

        public bool loadClientConfig(string iniPath)
        {
            return loadClientConfig(iniPath, "CNX");
        }

        public bool loadClientConfig(string iniPath, string keySection)
        {
            RegistryKey rk = null;

            ParamFilePath = string.Empty;
            ParamFileName = string.Empty;

            string zPath = string.Empty;
            // An explicit path names the ini file itself, and ParamFilePath becomes that file's
            // directory as FileInfo reports it.
            if (iniPath.Length > 0)
            {
                zPath = iniPath;
                if (!File.Exists(zPath))
                {
                    lastError = "Le fichier [" + zPath + "]\r\nest inaccessible !\r\nVérifiez vos connexions réseau et/ou la disponibilité de votre serveur !";
                    return false;
                }
                ParamFilePath = new FileInfo(zPath).Directory.FullName;
                ParamFileName = zPath;
            }
            else
            {
                // Without an explicit path, the registry value gives the folder that must contain
                // gynelog.ini.
                rk = Registry.LocalMachine.OpenSubKey(
                    @"SOFTWARE\CalroVik\Gynelog\Cnx");
                if (rk == null)
                {
                    lastError = "La base de registre ne contient pas de chemin d'accès au fichier de configuration !";
                    return false;
                }
                // GetValue returns null when the value is absent; Convert.ToString turns that into
                // an empty string, which is reported as a false result below.
                zPath = Convert.ToString(rk.GetValue("ParamFilePath"));
                if (zPath.Length == 0)
                {
                    lastError = "Le chemin n'est pas renseigné !\r\nVérifiez vos connexions réseau et/ou la disponibilité de votre serveur !";
                    return false;
                }
                rk.Close();
                if (!Directory.Exists(zPath))
                {
                    lastError = "Le chemin [" + zPath + "]\r\nest inaccessible !\r\nVérifiez vos connexions réseau et/ou la disponibilité de votre serveur !";
                    return false;
                }
                LibFileDir.AppendBackSlash(ref zPath);
                if (!File.Exists(zPath + @"gynelog.ini"))
                {
                    lastError = "Le fichier [" + zPath + "\\gynelog.ini]\r\nest inaccessible !\r\nVérifiez vos connexions réseau et/ou la disponibilité de votre serveur !";
                    return false;
                }

                ParamFilePath = zPath;
                ParamFileName = zPath + @"gynelog.ini";
            }

            // Connection keys come from keySection. A missing key gives an empty string, except
            // Charset, which defaults to ISO8859_1, and InnoDB, which is true for any value other
            // than 0 and false when absent.
            DataBaseName = LibIni.GetString(ParamFileName, keySection, "DataBaseName", string.Empty);
            DataBaseType = LibIni.GetString(ParamFileName, keySection, "DataBaseType", string.Empty);
            Login = LibIni.GetString(ParamFileName, keySection, "Login", string.Empty);
            Password = LibIni.GetString(ParamFileName, keySection, "Password", string.Empty);
            Host = LibIni.GetString(ParamFileName, keySection, "Host", string.Empty);
            HostName = LibIni.GetString(ParamFileName, keySection, "HostName", string.Empty);
            Charset = LibIni.GetString(ParamFileName, keySection, "Charset", "ISO8859_1");
            InnoDB = LibIni.GetString(ParamFileName, keySection, "InnoDB", "0") != "0";
            Port = LibIni.GetString(ParamFileName, keySection, "Port", string.Empty);
            Protocole = LibIni.GetString(ParamFileName, keySection, "Protocol", string.Empty);

            // Each CHEMINS path is kept only if its directory exists at load time. Otherwise it is
            // emptied, so later code sees an empty string rather than a broken path.
            this.Chemins.Maj = LibIni.GetString(ParamFileName, "CHEMINS", "Maj", string.Empty);
            if (this.Chemins.Maj.Length > 0)
                if (!Directory.Exists(this.Chemins.Maj))
                    this.Chemins.Maj = string.Empty;

            this.Chemins.Piece = LibIni.GetString(ParamFileName, "CHEMINS", "Piece", string.Empty);
            if (this.Chemins.Piece.Length > 0)
                if (!Directory.Exists(this.Chemins.Piece))
                    this.Chemins.Piece = string.Empty;

            this.Chemins.Courrier = LibIni.GetString(ParamFileName, "CHEMINS", "Courrier", string.Empty);
            if (this.Chemins.Courrier.Length > 0)
                if (!Directory.Exists(this.Chemins.Courrier))
                    this.Chemins.Courrier = string.Empty;

            this.Chemins.Modele = LibIni.GetString(ParamFileName, "CHEMINS", "Modele", string.Empty);
            if (this.Chemins.Modele.Length > 0)
                if (!Directory.Exists(this.Chemins.Modele))
                    this.Chemins.Modele = string.Empty;

            this.Chemins.hPrim = LibIni.GetString(ParamFileName, "CHEMINS", "hPrim", string.Empty);
            if (this.Chemins.hPrim.Length > 0)
                if (!Directory.Exists(this.Chemins.hPrim))
                    this.Chemins.hPrim = string.Empty;

            this.Chemins.Gups = LibIni.GetString(ParamFileName, "CHEMINS", "Gups", string.Empty);
            if (this.Chemins.Gups.Length > 0)
                if (!Directory.Exists(this.Chemins.Gups))
                    this.Chemins.Gups = string.Empty;

            this.Chemins.Param = LibIni.GetString(ParamFileName, "CHEMINS", "PARAM", string.Empty);
            if (this.Chemins.Param.Length > 0)
                if (!Directory.Exists(this.Chemins.Param))
                    this.Chemins.Param = string.Empty;

            this.Chemins.Mups = LibIni.GetString(ParamFileName, "CHEMINS", "MUPS", string.Empty);
            if (this.Chemins.Mups.Length > 0)
                if (!Directory.Exists(this.Chemins.Mups))
                    this.Chemins.Mups = string.Empty;

            // ServerDir is the parent of Modele. Example: Modele D:\Srv\Modeles\ loses its
            // trailing backslash to become D:\Srv\Modeles, GetParent gives D:\Srv, and the added
            // backslash gives D:\Srv\. The strip is needed because GetParent of a path ending in a
            // backslash returns that same folder.
            this.Chemins.ServerDir = this.Chemins.Modele;
            if (this.Chemins.ServerDir.Length > 0)
            {
                if (this.Chemins.ServerDir.EndsWith(@"\"))
                    this.Chemins.ServerDir = this.Chemins.ServerDir.Remove(this.Chemins.ServerDir.Length - 1, 1);

                this.Chemins.ServerDir = Directory.GetParent(
                    this.Chemins.ServerDir).FullName;

                if (!this.Chemins.ServerDir.EndsWith(@"\"))
                    this.Chemins.ServerDir += @"\";
            }

            // When ServerDir is empty this is the relative path LOGS\, resolved against the
            // process working directory. Any failure to create it is swallowed.
            this.Chemins.Logs = this.Chemins.ServerDir + "LOGS" + "\\";
            try
            {
                if (!Directory.Exists(this.Chemins.Logs))
                    Directory.CreateDirectory(this.Chemins.Logs);
            }
            catch (Exception)
            {
            }

            // Mups is read again with this key and replaces the value checked above. If it is
            // empty and ServerDir is known, it falls back to ServerDir\MUPS\. A folder that does
            // not exist, including an empty path, leaves it empty.
            this.Chemins.Mups = LibIni.GetString(ParamFileName, "CHEMINS", "Mups", string.Empty);
            if ((this.Chemins.Mups.Length == 0) && (this.Chemins.ServerDir.Length > 0))
            {
                this.Chemins.Mups = this.Chemins.ServerDir + "MUPS" + "\\";
            }
            
            if( ! Directory.Exists( this.Chemins.Mups ) )
                this.Chemins.Mups = string.Empty;
            
            // Ged is not read from the ini here, so it keeps whatever it held before, which is
            // empty after the constructor.
            LibFileDir.AppendBackSlash(
                ref this.Chemins.Ged);
            LibFileDir.AppendBackSlash(
                ref this.Chemins.Gups);
            LibFileDir.AppendBackSlash(
                ref this.Chemins.hPrim);
            LibFileDir.AppendBackSlash(
                ref this.Chemins.Maj);
            LibFileDir.AppendBackSlash(
                ref this.Chemins.Modele);
            LibFileDir.AppendBackSlash(
                ref this.Chemins.Mups);
            LibFileDir.AppendBackSlash(
                ref this.Chemins.Param);
            LibFileDir.AppendBackSlash(
                ref this.Chemins.Piece);
            LibFileDir.AppendBackSlash(
                ref this.Chemins.Courrier);
            LibFileDir.AppendBackSlash(
                ref this.Chemins.Logs);

            // ProgData is always set to %ProgramData%\RallaLin\ and created, regardless of the ini
            // contents.
            this.Chemins.ProgData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)+"\\RallaLin\\";
            Directory.CreateDirectory(this.Chemins.ProgData);

            return true;
        }

        /// <summary>
        /// Chooses the format by a case-insensitive substring test on DataBaseType, checking
        /// firebird before mysql; any other type gives an empty string. When Host, Login, Password
        /// or, for MySQL, DataBaseName are empty, the getter writes defaults back into them, so
        /// reading this property changes the object's fields.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                string zConnectionString = string.Empty;
                if (this.DataBaseType.ToLower().Contains("firebird"))
                {
                    if (this.Host.Length == 0)
                        this.Host = "localhost";

                    zConnectionString = zConnectionString + "DataSource=" + this.Host + ";";

                    if (this.Login.Length == 0)
                        this.Login = "SYSDBA";

                    zConnectionString = zConnectionString + "User=" + this.Login + ";";

                    if (this.Password.Length == 0)
                        this.Password = "masterkey";

                    zConnectionString = zConnectionString + "Password=" + this.Password + ";";

                    if (this.Port.Length > 0)
                        zConnectionString = zConnectionString + "Port=" + this.Port + ";";

                    zConnectionString = zConnectionString + "Database=" + this.DataBaseName + ";";
                    
                    zConnectionString += "Pooling=false;";

                    // loadClientConfig defaults a missing Charset key, so this clause is skipped
                    // only for an explicitly empty value or for an object that was never loaded.
                    if (!string.IsNullOrEmpty(this.Charset))
                        zConnectionString = zConnectionString + "charset=" + this.Charset + ";";

                    return zConnectionString;
                }
                else if (this.DataBaseType.ToLower().Contains("mysql"))
                {
                    if (this.Host.Length == 0)
                        this.Host = "localhost";

                    zConnectionString = zConnectionString + "Server=" + this.Host + ";";

                    if (this.Login.Length == 0)
                        this.Login = "root";
                    zConnectionString = zConnectionString + "Uid=" + this.Login + ";";

                    // Unlike the Firebird branch, an empty password is left out here rather than
                    // replaced by a default.
                    if (this.Password.Length > 0)
                        zConnectionString = zConnectionString + "Pwd=" + this.Password + ";";

                    if (this.Port.Length > 0)
                        zConnectionString = zConnectionString + "Port=" + this.Port + ";";

                    if (this.DataBaseName.Length == 0)
                        this.DataBaseName = "gyndata";

                    zConnectionString = zConnectionString + "Database=" + this.DataBaseName + ";";

                    return zConnectionString;
                }
                else
                    return string.Empty;
                }
        }

        /// <summary>
        /// Uses the same tests in the same order as ConnectionString, so the provider name always
        /// matches the connection string's format.
        /// </summary>
        public string DatabaseProvider
        {
            get
            {
                if (this.DataBaseType.ToLower().Contains("firebird"))
                {
                    return GynClient.firebird;
                }
                else if (this.DataBaseType.ToLower().Contains("mysql"))
                {
                    return GynClient.mysql;
                }
                else
                    return string.Empty;
            }
        }
    }
}
