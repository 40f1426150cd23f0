/*
 * Drives the conversion of an exported source file to XML from a WPF window. A button click saves
 * the entered paths to the user settings and opens a Firebird connection from the client ini
 * configuration. It then reads the whole THE_THESAURUS table into Glossaire and calls Convert,
 * which hands the source, destination, label style, mnemonic and glossary to CEngine. The
 * connection in cnx lasts only for one click and is disposed in that click's finally block.
 * App.OnStartup also calls Convert directly for command-line runs, and there no click has filled
 * Glossaire.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Documents;
using FirebirdSql.Data.FirebirdClient;

namespace DoctorConverter
{
    /// <summary>
    /// Logique d'interaction pour MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        FbConnection cnx;

        public string[] CommandLineArguments { get; set; }

        /// <summary>
        /// Maps code_thesaurus to plain text. It is cleared and refilled on each button click and
        /// passed unchanged to the exporter.
        /// </summary>
        private Dictionary<int, string> Glossaire = new Dictionary<int, string>();

        public MainWindow()
        {
            InitializeComponent();
            cnx = null;
        }

        private void Window_Initialized(object sender, EventArgs e)
        {
            this.zSourceFileName.Text = Properties.Settings.Default.LastInputFile;
            this.zDestFileName.Text = Properties.Settings.Default.LastOutputFile;
            this.zMnemoniqueQre.Text = "E_DETRESSE";
        }

        /// <summary>
        /// Builds a Firebird connection string and substitutes defaults for an empty host, user,
        /// password or charset; the port is appended only when one is given. Example: an empty
        /// host, database D.fdb and an empty charset give
        /// DataSource=localhost;Database=D.fdb;User=…;Password=…;Pooling=false;charset=ISO8859_1;.
        /// </summary>
        private string ConstruireConnectionString(string host, string database, string user, string password, string charset = "", string port = "")
        {
            string zConnectionString = string.Empty;

            var zCharset = charset;
            var zUser = user;
            var zPassword = password;

            var zHost = "localhost";
            if (!string.IsNullOrEmpty(host))
                zHost = host;
            zConnectionString = "DataSource=" + zHost + ";";

            zConnectionString = zConnectionString + "Database=" + database + ";";

            if (string.IsNullOrEmpty(zUser)) zUser = "SYSDBA";
            if (string.IsNullOrEmpty(zPassword)) zPassword = "masterkey";
            zConnectionString = zConnectionString + "User=" + zUser + ";Password=" + zPassword + ";";

            zConnectionString += "Pooling=false;";
            if (string.IsNullOrEmpty(zCharset)) zCharset = "ISO8859_1";
            zConnectionString = zConnectionString + "charset=" + zCharset + ";";

            if (!string.IsNullOrEmpty(port))
                zConnectionString = zConnectionString + "Port=" + port + ";";

            return zConnectionString;
        }

        private bool ConnectDatabase()
        {
            try
            {
                // Only the host, database, login, password, charset and port from the loaded
                // configuration are used; DataBaseType is not consulted, so the connection is
                // always built as Firebird.
                var zconf = new RallaLin.database.GynClient();
                zconf.loadClientConfig();

                cnx = new FirebirdSql.Data.FirebirdClient.FbConnection();
                var cSconfig = ConstruireConnectionString(zconf.Host, zconf.DataBaseName, zconf.Login, zconf.Password, zconf.Charset, zconf.Port);
                cnx.ConnectionString = cSconfig;
                cnx.Open();
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show("Erreur à l'ouverture de la base : " + e.Message);
                return false;
            }
        }

        private void bConvert_Click(object sender, RoutedEventArgs e)
        {
            this.Cursor = System.Windows.Input.Cursors.Wait;
            zLog.Text = "";
            try
            {
                if (File.Exists(this.zSourceFileName.Text))
                    DoctorConverter.Properties.Settings.Default.LastInputFile = this.zSourceFileName.Text;
                DoctorConverter.Properties.Settings.Default.LastOutputFile = this.zDestFileName.Text;
                DoctorConverter.Properties.Settings.Default.LastMnemoQre = this.zMnemoniqueQre.Text;
                DoctorConverter.Properties.Settings.Default.Save();

                // On this early return the finally block still restores the cursor and clears cnx.
                if (!ConnectDatabase()) {
                    MessageBox.Show("Conversion impossible !");
                    return;
                }

                // Etendre Glossaire
                Glossaire.Clear();
                using (var select = cnx.CreateCommand())
                {
                    select.CommandText = "SELECT * FROM THE_THESAURUS";
                    using (var reader = select.ExecuteReader())
                        while (reader.Read())
                        {
			                // A NULL texte becomes an empty string.
			                var str = reader["texte"] is DBNull ? "" : (string)reader["texte"];
                            // Entries that match the RTF header are loaded into rtfConvert's
                            // document and replaced by its plain text. Code page 28591 turns each
                            // character up to 255 into one byte, so the RTF string reaches the
                            // loader byte for byte.
                            if (RallaLin.library.sm.First(str, 5) == @"{\rtf")
                            {
                                using (var rtfStream = new MemoryStream(System.Text.Encoding.GetEncoding(28591).GetBytes(str)))
                                    new TextRange(rtfConvert.Document.ContentStart, rtfConvert.Document.ContentEnd).Load(rtfStream, DataFormats.Rtf);
                                str = new TextRange(rtfConvert.Document.ContentStart, rtfConvert.Document.ContentEnd).Text;
                            }
                            str = str.Replace(@"\r\n", "[[NL]]");
                            // Add throws on a repeated code_thesaurus; that exception ends the
                            // click after the finally block runs.
                            Glossaire.Add((int) reader["code_thesaurus"], str);
                        }
                }

                Convert(this.zSourceFileName.Text, this.zDestFileName.Text);
                MessageBox.Show("Export terminé.");
            }
            finally
            {
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                cnx?.Dispose();
                cnx = null;
            }
        }

        /// <summary>
        /// Also called from App.OnStartup without the window being shown. Exporter runs whatever
        /// DecoderSource returns, and the log shows the decoder's message only when it returns
        /// true.
        /// </summary>
        public void Convert(string sourceFile, string destFile, bool fromCLI = false)
        {
            var zme = new DoctorConverter.Classes.CEngine(@sourceFile);
            zme.StyleLabel = zStyleLabel.Text.Trim();
            string message;
            if(zme.DecoderSource(out message))
            {
                this.zLog.Text = message;
            }
            zme.Exporter(this.zMnemoniqueQre.Text, destFile, Glossaire, fromCLI);
        }
    }
}
