/*
 * Covers the client ini loader, the ANSI ini reader, the XElement path helpers, the file-name
 * helpers and the string encryption extensions. xUnit creates a new instance for each test, so
 * each test gets its own temporary folder, created in the constructor and deleted with all its
 * content in Dispose.
 */
using System;
using System.IO;
using System.Strings;
using System.Xml.Linq;
using RallaLin.database;
using RallaLin.library;
using Xunit;

namespace RallaLin.Tests
{
    public class SettingsTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "rallalin-tests-" + Guid.NewGuid().ToString("N"));

        public SettingsTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        [Fact]
        public void LoadClientConfig_ReadsConnectionProviderAndPaths()
        {
            string modele = Directory.CreateDirectory(Path.Combine(dir, "MODELE")).FullName;
            string ini = Path.Combine(dir, "gynelog.ini");
            // The file mixes a comment line, spaces around "=", a quoted value and a lower-case
            // key, and the loader has to read all of them.
            File.WriteAllText(ini,
                "; réglages\r\n[CNX]\r\nDataBaseName = \"/var/db/gyn.fdb\"\r\ndatabasetype=FireBird\r\nHost=127.0.0.1\r\nPort=3050\r\n" +
                "[CHEMINS]\r\nModele=" + modele + "\r\nPiece=" + Path.Combine(dir, "absent") + "\r\n");
            var client = new GynClient();

            Assert.True(client.loadClientConfig(ini), client.lastError);

            Assert.Equal("FirebirdSql.Data.FirebirdClient", client.DatabaseProvider);
            // The quotes around the database path are stripped, and the built string adds fixed
            // user, pooling and charset values after the host and port.
            Assert.Equal("DataSource=127.0.0.1;User=SYSDBA;Password=masterkey;Port=3050;Database=/var/db/gyn.fdb;Pooling=false;charset=ISO8859_1;", client.ConnectionString);
            // An existing folder is returned with a trailing backslash.
            Assert.Equal(modele + "\\", client.Chemins.Modele);
            Assert.Equal(string.Empty, client.Chemins.Piece); // a folder that does not exist is blanked
        }

        [Fact]
        public void LoadClientConfig_MysqlDefaultsToLatin1AndAMissingFileFails()
        {
            string ini = Path.Combine(dir, "gynelog.ini");
            // The file uses LF-only line endings, is written in code page 1252, and carries a
            // version suffix on the type.
            File.WriteAllText(ini, "[CNX]\nDataBaseType=MySQL 5\nLogin=gyn\n", System.Text.Encoding.GetEncoding(1252));
            var client = new GynClient();
            Assert.True(client.loadClientConfig(ini));
            Assert.Equal("Devart.Data.MySql", client.DatabaseProvider);
            // The values not given in the file fall back to a local server, the gyndata base and
            // the latin1 charset.
            Assert.StartsWith("Server=localhost;Uid=gyn;Database=gyndata;charset=latin1;", client.ConnectionString);

            // A file that does not exist makes the load return false.
            Assert.False(new GynClient().loadClientConfig(Path.Combine(dir, "none.ini")));
        }

        [Fact]
        public void LibIni_ReadsAnsiFilesCaseInsensitively()
        {
            string ini = Path.Combine(dir, "LocalConfig.ini");
            // The same key in another section must be ignored, and spaces around the key and value
            // must be trimmed.
            File.WriteAllText(ini, "[Autre]\r\nIniFile=x\r\n[RallaLin]\r\n  IniFile = C:\\Données\\gynelog.ini \r\n", System.Text.Encoding.GetEncoding(1252));
            // The section and key are given in a different case and still match; the accented path
            // is read correctly from the ANSI file.
            Assert.Equal("C:\\Données\\gynelog.ini", LibIni.GetString(ini, "rallalin", "inifile", "def"));
            Assert.Equal("def", LibIni.GetString(ini, "RallaLin", "Absent", "def"));
        }

        [Fact]
        public void XElementEx_PathLookups()
        {
            var doc = XElement.Parse("<root><a n=\"7\"><b>12</b><c>x</c></a></root>");
            Assert.Equal("12", doc.PathValue("a/b"));
            // The typed overload parses the text as an int; a text that does not parse, like "x"
            // in the next check, falls back to the default.
            Assert.Equal(12, doc.PathValue("a/b", 0));
            Assert.Equal(-1, doc.PathValue("a/c", -1));
            Assert.Equal("none", doc.PathValue("a/z", "none"));
            Assert.Equal("7", doc.PathAttribute("a", "n"));
            // A missing attribute yields an empty string, not null.
            Assert.Equal(string.Empty, doc.PathAttribute("a", "missing"));
        }

        [Fact]
        public void LibFileDir_NamesAndUniqueFiles()
        {
            Assert.Equal(".rtf", LibFileDir.fileExtension(@"C:\a\lettre.rtf"));
            Assert.Equal("lettre", LibFileDir.fileName(@"C:\a\lettre.rtf", false));
            Assert.Equal(@"C:\a\", LibFileDir.AppendBackSlash(@"C:\a"));
            File.WriteAllText(Path.Combine(dir, "a.pdf"), "");
            File.WriteAllText(Path.Combine(dir, "a_1.pdf"), "");
            // a.pdf and a_1.pdf already exist, so the next free name is a_2.pdf.
            Assert.Equal("a_2.pdf", LibFileDir.UniqueFileName(dir + Path.DirectorySeparatorChar, "a.pdf"));
        }

        [Fact]
        public void Crypto_RoundTrip()
        {
            string secret = "Mot de passe 1!";
            string crypted = secret.Encrypt();
            Assert.NotEqual(secret, crypted);
            Assert.True(crypted.IsCrypted());
            Assert.Equal(secret, crypted.Decrypt());
            // Input that is not valid base64 decrypts to an empty string instead of throwing.
            Assert.Equal(string.Empty, "pas du base64".Decrypt());
            Assert.False("é".IsValid());
            Assert.Equal(string.Empty, "é".Encrypt()); // a character outside the maps is refused
        }
    }
}
