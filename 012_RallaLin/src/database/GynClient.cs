/*
 * Locates the connection INI file, reads database connection settings and a set of working
 * directories from it, and turns them into a provider name and a connection string.
 * loadClientConfig must run first, because it fills the public fields that ConnectionString,
 * DatabaseProvider and CheminNouvellePiece read. For the cases it checks, it returns false and
 * leaves a French message in lastError instead of throwing. The ConnectionString getter also
 * writes default values back into the fields it reads, so its first call changes the object's
 * state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using RallaLin.library;
namespace RallaLin.database
{
    public class GynClient
    {
        /// <summary>
        /// Filled by loadClientConfig. A configured directory that does not exist on disk is
        /// cleared to empty rather than kept.
        /// </summary>
        public Chemins Chemins;

        /// <summary>
        /// Provider names returned by DatabaseProvider. GynDataUtil.ConnexionFromIniFile writes the
        /// same strings as literals, so both places must change together.
        /// </summary>
        private const string firebird = "FirebirdSql.Data.FirebirdClient";
        private const string mysql = "Devart.Data.MySql";

        /// <summary>
        /// Path of the first LocalConfig.ini found. It is not reset between calls, so a later call
        /// keeps the previous value when no file is found that time.
        /// </summary>
        public string LocalConfigINI = string.Empty;

        /// <summary>
        /// ParamFilePath is the folder of the INI and ParamFileName its full path. The folder has
        /// no trailing backslash when it comes from an explicit file or from LocalConfig, but has
        /// one when it comes from the registry.
        /// </summary>
        public string ParamFilePath = string.Empty;
        public string ParamFileName = string.Empty;

        public string DataBaseName = string.Empty;
        /// <summary>
        /// Matched case-insensitively by substring. Any value containing firebird or mysql selects
        /// that backend, and firebird is tested first.
        /// </summary>
        public string DataBaseType = string.Empty; //Un peu vaseux comme nom, mais c'est en fait le nom du provider.
        public string Login = string.Empty;
        public string Password = string.Empty;
        public string Host = string.Empty;
        public string HostName = string.Empty;
        public string Charset = string.Empty;
        /// <summary>
        /// Overwritten on each load. It is true only when the INI has an InnoDB value other than
        /// "0"; a missing key reads as "0" and gives false.
        /// </summary>
        public bool InnoDB = true;
        /// <summary>
        /// Also overwritten on load, with an empty string when the INI has no Port. In that case
        /// ConnectionString leaves the port out.
        /// </summary>
        public string Port = "3306";
        public string Protocole = string.Empty;

        /// <summary>
        /// Holds the message of the last failed check in loadClientConfig. It is never cleared when
        /// a load succeeds.
        /// </summary>
        public string lastError = string.Empty;

        /// <summary>
        /// Blanks every path field so that later Length checks and concatenations never meet null.
        /// </summary>
        public GynClient()
        {
            Chemins.ServerDir = string.Empty;
            Chemins.Modele = string.Empty;
            Chemins.Courrier = string.Empty;
            Chemins.Piece = string.Empty;
            Chemins.hPrim = string.Empty;
            Chemins.Ged = string.Empty;
            Chemins.ModGed = string.Empty;
            Chemins.Param = string.Empty;
            Chemins.Gups = string.Empty;
            Chemins.Maj = string.Empty;
            Chemins.Mups = string.Empty;
            Chemins.Logs = string.Empty;
            Chemins.ProgData = string.Empty;
            Chemins.Communication = string.Empty;
            Chemins.PyxVitalServerDir = string.Empty;
        }

        // Crée un répertoire annuel/mensuel sous le répértoire PIECE
        // Retourne le nom du répertoire annuel/mensuel.
        public string CheminNouvellePiece()
        {
            // AppendBackSlash takes the field by ref, so it updates Chemins.Piece itself before
            // the year and month are appended.
            LibFileDir.AppendBackSlash(ref this.Chemins.Piece);
            // For a day in March, the result is Piece followed by the four-digit year, a
            // backslash, 03 and a final backslash.
            string Result = this.Chemins.Piece + DateTime.Today.ToString("yyyy") + "\\" + DateTime.Today.ToString("MM") + "\\";
            // CreateDirectory creates every missing level and does nothing if the folder already
            // exists, so repeated calls in the same month return the same existing path.
            Directory.CreateDirectory(Result);
            return Result;
        }

        /// <summary>
        /// With no explicit file, this searches for LocalConfig.ini and then the registry, and
        /// reads the connection keys from section CNX.
        /// </summary>
        public bool loadClientConfig()
        {
            return this.loadClientConfig(string.Empty);
        }

        public bool loadClientConfig(string iniPath)
        {
            return this.loadClientConfig(iniPath, "CNX");
        }

        /// <summary>
        /// Resolves the INI file first, then reads connection settings from keySection and paths
        /// from section CHEMINS. When a file or registry entry it needs is missing, it returns
        /// false with lastError set, and no later step runs.
        /// </summary>
        public bool loadClientConfig(string iniPath, string keySection)
        {
            // Cleared first so the registry fallback below can tell whether LocalConfig already
            // supplied a file.
            ParamFilePath = string.Empty;
            ParamFileName = string.Empty;

            RegistryKey gynkey;
            string szParamFilePath;

            if (iniPath.Length > 0)
            { //Si un fichier est fournis en paramètre on l'utilise et c'est tout.
                szParamFilePath = iniPath;
                if (!File.Exists(szParamFilePath))
                {
                    lastError = "Le fichier [" + szParamFilePath + "]\r\n" + "est inaccessible !\r\nVérifiez vos connexions réseau et/ou la disponibilité de votre serveur !";
                    return false;
                }

                ParamFilePath = new FileInfo(szParamFilePath).Directory.FullName;
                ParamFileName = szParamFilePath;
            }
            else //Sinon on utilise la méthode habituelle.
            {
                //Nouvelle gestion du fichier LocalConfig
                var possiblesPath = new List<string>
                {
                    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\RallaLin\\",
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\RallaLin\\",
                };
                // Searched in this order: the executing assembly's folder, all-users application
                // data, then the user's roaming application data. The first LocalConfig.ini found
                // wins.
                foreach (var path in possiblesPath)
                {
                    var localConfig = Path.Combine(path, "LocalConfig.ini");
                    if (File.Exists(localConfig))
                    {
                        this.LocalConfigINI = localConfig;
                        break;
                    }
                }
                // LocalConfig only redirects when its RallaLin section has a non-empty IniFile
                // key; otherwise control falls through to the registry lookup. A key that names a
                // missing file is an error and does not fall back.
                if (File.Exists(this.LocalConfigINI) && !string.IsNullOrEmpty(LibIni.GetString(this.LocalConfigINI, "RallaLin", "IniFile", string.Empty)))
                {
                    var iniFileInfo = new System.IO.FileInfo(LibIni.GetString(this.LocalConfigINI, "RallaLin", "IniFile", string.Empty));
                    if (iniFileInfo.Exists)
                    {
                        this.ParamFileName = iniFileInfo.FullName;
                        this.ParamFilePath = iniFileInfo.DirectoryName;
                    }
                    else
                    {
                        this.lastError = "Le fichier [" + iniFileInfo.FullName + "]\r\n" + "est inaccessible !\r\nVérifiez vos connexions réseau et/ou la disponibilité de votre serveur !";
                        return false;
                    }
                }

                //Utilisation de la méthode plus habituelle.
                if (string.IsNullOrEmpty(this.ParamFileName) && string.IsNullOrEmpty(this.ParamFilePath))
                {
                    // The registry value must name an existing folder, and that folder must
                    // contain gynelog.ini.
                    gynkey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\CalroVik\\Gynelog\\Cnx");
                    if (gynkey == null)
                    {
                        lastError = "La base de registre ne contient pas de chemin d'accès au fichier de configuration !";
                        return false;
                    }
                    // GetValue returns null when ParamFilePath is missing under the key, and
                    // Convert.ToString turns it into an empty string, so the check below returns
                    // false.
                    szParamFilePath = Convert.ToString(gynkey.GetValue("ParamFilePath"));
                    if (szParamFilePath.Length == 0)
                    {
                        lastError = "Le chemin n'est pas renseigné !\r\n" + "Vérifiez vos connexions réseau et/ou la disponibilité de votre serveur !";
                        return false;
                    }
                    gynkey.Close();

                    if (!Directory.Exists(szParamFilePath))
                    {
                        lastError = "Le chemin [" + szParamFilePath + "]\r\n" + "est inaccessible !\r\nVérifiez vos connexions réseau et/ou la disponibilité de votre serveur !";
                        return false;
                    }

                    // Applied before gynelog.ini is appended directly to the folder string.
                    LibFileDir.AppendBackSlash(ref szParamFilePath);
                    if (!File.Exists(szParamFilePath + "gynelog.ini"))
                    {
                        lastError = "Le fichier [" + szParamFilePath + "\\gynelog.ini]" + "\r\n" + "est inaccessible !" + "\r\n" + "Vérifiez vos connexions réseau et/ou la disponibilité de votre serveur !";
                        return false;
                    }

                    ParamFilePath = szParamFilePath;
                    ParamFileName = szParamFilePath + "gynelog.ini";
                }
            }

            // Connexion avec authentification
            // - DataBaseName : Nom de la base de données
            // - DataBaseType : Type de serveur MySQL / Firebird
            // - Login        : Login d'authentification à la base de données
            // - Password     : Mot de passe d'authentification à la base de données
            // - Host         : Adresse du serveur SQL
            // - Charset      : ISO8859_1 ( FireBird ) ou latin1 ( MySql )
            DataBaseName = LibIni.GetString(ParamFileName, keySection, "DataBaseName", string.Empty);
            DataBaseType = LibIni.GetString(ParamFileName, keySection, "DataBaseType", string.Empty);
            Login = LibIni.GetString(ParamFileName, keySection, "Login", string.Empty);
            Password = LibIni.GetString(ParamFileName, keySection, "Password", string.Empty);
            Host = LibIni.GetString(ParamFileName, keySection, "Host", string.Empty);
            HostName = LibIni.GetString(ParamFileName, keySection, "HostName", string.Empty);
            Charset = LibIni.GetString(ParamFileName, keySection, "Charset", "ISO8859_1");
            // Charset defaults to ISO8859_1 when absent. For a MySQL backend, that value, whether
            // defaulted or explicit, is renamed latin1.
            if (Charset == "ISO8859_1" && DataBaseType.ToLower().Contains("mysql"))
                Charset = "latin1";
            InnoDB = LibIni.GetString(ParamFileName, keySection, "InnoDB", "0") != "0";
            Port = LibIni.GetString(ParamFileName, keySection, "Port", string.Empty);
            Protocole = LibIni.GetString(ParamFileName, keySection, "Protocol", string.Empty);



            // Each CHEMINS path is kept only if the directory exists. An empty or missing entry
            // stays empty and is not checked on disk.
            Chemins.Maj = LibIni.GetString(ParamFileName, "CHEMINS", "Maj", string.Empty);
            if (Chemins.Maj.Length > 0)
                if (!Directory.Exists(Chemins.Maj))
                    Chemins.Maj = string.Empty;
            Chemins.Piece = LibIni.GetString(ParamFileName, "CHEMINS", "Piece", string.Empty);
            if (Chemins.Piece.Length > 0)
                if (!Directory.Exists(Chemins.Piece))
                    Chemins.Piece = string.Empty;
            Chemins.Courrier = LibIni.GetString(ParamFileName, "CHEMINS", "Courrier", string.Empty);
            if (Chemins.Courrier.Length > 0)
                if (!Directory.Exists(Chemins.Courrier))
                    Chemins.Courrier = string.Empty;
            Chemins.Modele = LibIni.GetString(ParamFileName, "CHEMINS", "Modele", string.Empty);
            if (Chemins.Modele.Length > 0)
                if (!Directory.Exists(Chemins.Modele))
                    Chemins.Modele = string.Empty;
            Chemins.hPrim = LibIni.GetString(ParamFileName, "CHEMINS", "hPrim", string.Empty);
            if (Chemins.hPrim.Length > 0)
                if (!Directory.Exists(Chemins.hPrim))
                    Chemins.hPrim = string.Empty;
            Chemins.Gups = LibIni.GetString(ParamFileName, "CHEMINS", "Gups", string.Empty);
            if (Chemins.Gups.Length > 0)
                if (!Directory.Exists(Chemins.Gups))
                    Chemins.Gups = string.Empty;
            Chemins.Param = LibIni.GetString(ParamFileName, "CHEMINS", "PARAM", string.Empty);
            if (Chemins.Param.Length > 0)
                if (!Directory.Exists(Chemins.Param))
                    Chemins.Param = string.Empty;
            // Read here under key MUPS and read again further down under key Mups, which replaces
            // this value.
            Chemins.Mups = LibIni.GetString(ParamFileName, "CHEMINS", "MUPS", string.Empty);
            if (Chemins.Mups.Length > 0)
                if (!Directory.Exists(Chemins.Mups))
                    Chemins.Mups = string.Empty;
            Chemins.Communication = LibIni.GetString(ParamFileName, "CHEMINS", "Communication", string.Empty);
            if (Chemins.Communication.Length > 0)
                if (!Directory.Exists(Chemins.Communication))
                    Chemins.Communication = string.Empty;

            // The server root is the parent of the Modele folder. Example: Modele S:\App\MODELE\
            // loses its trailing backslash, its parent is S:\App, and a backslash is put back,
            // giving S:\App\. Without Modele, ServerDir stays empty.
            Chemins.ServerDir = Chemins.Modele;
            if (Chemins.ServerDir.Length > 0)
            {
                if (Chemins.ServerDir.EndsWith("\\"))
                    Chemins.ServerDir = Chemins.ServerDir.Remove(Chemins.ServerDir.Length - 1, 1);
                Chemins.ServerDir = Directory.GetParent(Chemins.ServerDir).FullName;
                if (!Chemins.ServerDir.EndsWith("\\"))
                    Chemins.ServerDir = Chemins.ServerDir + "\\";
            }

            // With an empty ServerDir this is the relative path LOGS\, resolved against the
            // current directory. Any creation error is ignored, and Logs keeps its value either
            // way.
            Chemins.Logs = Chemins.ServerDir + "LOGS\\";
            try
            {
                if (!Directory.Exists(Chemins.Logs))
                    Directory.CreateDirectory(Chemins.Logs);
            }
            catch (Exception)
            {
            }

            // Only when the INI gave no existing Communication folder is one derived under
            // ServerDir and created, again ignoring errors.
            if (string.IsNullOrEmpty(Chemins.Communication))
            {
                Chemins.Communication = Chemins.ServerDir + "Communication\\";
                try
                {
                    if (!Directory.Exists(Chemins.Communication))
                        Directory.CreateDirectory(Chemins.Communication);
                }
                catch (Exception)
                {
                }
            }

            // Replaces the MUPS value read above. An empty entry falls back to ServerDir plus
            // MUPS\ when a server root is known, and the result is cleared unless that folder
            // exists. Unlike Logs and Communication, this folder is never created.
            Chemins.Mups = LibIni.GetString(ParamFileName, "CHEMINS", "Mups", string.Empty);
            if (Chemins.Mups.Length == 0 && Chemins.ServerDir.Length > 0)
            {
                Chemins.Mups = Chemins.ServerDir + "MUPS\\";
            }
            if (!Directory.Exists(Chemins.Mups))
                Chemins.Mups = string.Empty;



            // Normalises each path in place through ref. Ged is never read from the INI, so it
            // still holds what the constructor set.
            LibFileDir.AppendBackSlash(ref Chemins.Ged);
            LibFileDir.AppendBackSlash(ref Chemins.Gups);
            LibFileDir.AppendBackSlash(ref Chemins.hPrim);
            LibFileDir.AppendBackSlash(ref Chemins.Maj);
            LibFileDir.AppendBackSlash(ref Chemins.Modele);
            LibFileDir.AppendBackSlash(ref Chemins.Mups);
            LibFileDir.AppendBackSlash(ref Chemins.Param);
            LibFileDir.AppendBackSlash(ref Chemins.Piece);
            LibFileDir.AppendBackSlash(ref Chemins.Courrier);
            LibFileDir.AppendBackSlash(ref Chemins.Logs);
            LibFileDir.AppendBackSlash(ref Chemins.Communication);



            // Autre
            // - ProgData : Répertoire de documents partagées entre les postes ( Caches, Miniatures, ...)
            Chemins.ProgData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\RallaLin\\";
            // Created on every successful load. Unlike the folders above, an error here is not
            // caught and reaches the caller.
            Directory.CreateDirectory(Chemins.ProgData);
            return true;
        }

        /// <summary>
        /// Builds a semicolon-separated string for the backend chosen by DataBaseType, testing
        /// firebird before mysql, and returns the empty string for any other type. Empty Host,
        /// Login and, for Firebird only, Password are replaced by defaults written back into the
        /// fields.
        /// </summary>
        public string ConnectionString
        {
            get
            {
                string sRet = string.Empty;
                if (DataBaseType.ToLower().Contains("firebird"))
                {
                    if (Host.Length == 0)
                        Host = "localhost";
                    sRet = sRet + "DataSource=" + Host + ";";
                    if (Login.Length == 0)
                        Login = "SYSDBA";
                    sRet = sRet + "User=" + Login + ";";
                    if (Password.Length == 0)
                        Password = "masterkey";
                    sRet = sRet + "Password=" + Password + ";";
                    if (Port.Length > 0)
                        sRet = sRet + "Port=" + Port + ";";
                    sRet = sRet + "Database=" + DataBaseName + ";";
                    // pour les connexions directes ok mais pas de plusieurs connexions (sémaphore), dans la même application.
                    sRet += "Pooling=false;";
                    if (!string.IsNullOrEmpty(Charset))
                        sRet = sRet + "charset=" + Charset + ";";
                    return sRet;
                }
                // Example: with Host, Login, Password and DataBaseName empty, Port 3306 and
                // Charset latin1, the result is
                // Server=localhost;Uid=root;Port=3306;Database=gyndata;charset=latin1; followed by
                // the licence key entry. An empty Password is left out rather than defaulted.
                if (DataBaseType.ToLower().Contains("mysql"))
                {
                    if (Host.Length == 0)
                        Host = "localhost";
                    sRet = sRet + "Server=" + Host + ";";
                    if (Login.Length == 0)
                        Login = "root";
                    sRet = sRet + "Uid=" + Login + ";";
                    if (Password.Length > 0)
                        sRet = sRet + "Pwd=" + Password + ";";
                    if (Port.Length > 0)
                        sRet = sRet + "Port=" + Port + ";";
                    if (DataBaseName.Length == 0)
                        DataBaseName = "gyndata";
                    sRet = sRet + "Database=" + DataBaseName + ";";
                    // Repeats the latin1 mapping from loadClientConfig and also covers an empty
                    // Charset, so every MySQL string carries a charset entry.
                    if (Charset == "ISO8859_1" || string.IsNullOrEmpty(Charset))
                        if (DataBaseType.ToLower().Contains("mysql"))
                            Charset = "latin1";
                    // Encodage par défaut pour les chaines de caractère de la bdd
                    if (!string.IsNullOrEmpty(Charset))
                        sRet = sRet + "charset=" + Charset + ";";

                    sRet = sRet + "LicenseKey=YOUR_DEVART_LICENSE_KEY";
                    return sRet;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Uses the same substring tests, in the same order, as ConnectionString, and returns the
        /// empty string when neither backend matches.
        /// </summary>
        public string DatabaseProvider
        {
            get
            {
                if (DataBaseType.ToLower().Contains("firebird"))
                    return firebird;
                if (DataBaseType.ToLower().Contains("mysql"))
                    return mysql;
                return string.Empty;
            }
        }
    }
}
