/*
 * Checks the CIM-10 import from start to finish against a small pipe-separated source. It covers
 * the program's entry point creating a new SQLite file, repeated imports replacing the tables
 * (including a zipped Windows-1252 file), and a malformed line aborting the whole import. It also
 * checks the CIM10 API walking chapters, code ranges, child codes and text search. Each test works
 * in the dir folder and on the cnx connection inherited from CodifDb. All tests but the first
 * import into cnx with Schema.ImportFromFile and read the rows back with DataEntityUtils.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Bertillon.Api;
using Bertillon.Models;
using Bravizo.Kernel;
using CodifDBPrepare.Tables;
using Xunit;

namespace CodifDBPrepare.Tests
{
    public class Cim10Tests : CodifDb
    {
        /// <summary>
        /// Lines are CHAP|code|title, SCHAP|chapter|first code|last code|title, or a diagnosis
        /// code|MCO/HAD type|SSR profile|psy type|short caption|long caption. As the first test
        /// asserts, A00.0 is stored as A000 and the blank line adds nothing. A010's fields 4, 1 and
        /// 3 become NoDIAG_DP_GrantOthers, "1" and NoDIAG_DP_DA.
        /// </summary>
        private const string Source =
            "CHAP|I|Certaines maladies infectieuses et parasitaires\n" +
            "SCHAP|I|A00|A09|Maladies intestinales infectieuses\n" +
            "A00|0||0|Choléra|Choléra\n" +
            "A00.0|0||0|Choléra classique|Choléra à Vibrio cholerae 01, biovar cholerae\n" +
            "A001|0||0|Choléra El Tor|Choléra à Vibrio cholerae 01, biovar El Tor\n" +
            "A01|0||0|Typhoïde et paratyphoïde|Fièvres typhoïde et paratyphoïde\n" +
            "A010|4|1|3|Typhoïde|Fièvre typhoïde\n" +
            "\n" +
            "CHAP|II|Tumeurs\n" +
            "B01|0||0|Varicelle|Varicelle\n";

        /// <summary>
        /// Writes the text under dir and returns its path; without an encoding argument the file is
        /// UTF-8 with no byte order mark.
        /// </summary>
        private string WriteSource(string name, string text, Encoding encoding = null)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text, encoding ?? new UTF8Encoding(false));
            return path;
        }

        [Fact]
        public void Main_CreatesTheDatabaseAndImportsTheSource()
        {
            string db = Path.Combine(dir, "nouvelle.sqlite");
            // The entry point is run as if from the command line, with the new database's path and
            // the source's path as its two arguments, and must return exit code 0.
            var main = typeof(Schema).Assembly.EntryPoint;

            Assert.Equal(0, main.Invoke(null, new object[] { new[] { db, WriteSource("cim10.txt", Source) } }));

            // A separate read-only connection on the file just created, so the checks see what the
            // program wrote rather than the inherited cnx.
            var read = new ClientProvider { ConnectionType = Connection_Type.Sqlite, Database = db, ReadOnly = true };
            read.Open();
            try
            {
                Assert.Equal(new[] { "I - Certaines maladies infectieuses et parasitaires", "II - Tumeurs" },
                    DataEntityUtils.LoadTable<cim10_chapter>(read).Select(c => c.ToString()));
                var sub = Assert.Single(DataEntityUtils.LoadTable<cim10_subchapter>(read));
                Assert.Equal("A00-A09 - Maladies intestinales infectieuses", sub.ToString());
                Assert.Equal("I", sub.ChapterCode);
                var diags = DataEntityUtils.LoadTable<cim10_diag>(read);
                Assert.Equal(new[] { "A00", "A000", "A001", "A01", "A010", "B01" }, diags.Select(d => d.CodeDiag));
                var typhoide = diags.Single(d => d.CodeDiag == "A010");
                Assert.Equal(Cim10TypeMCOHAD_Enum.NoDIAG_DP_GrantOthers, typhoide.TypeMCOHAD);
                Assert.Equal("1", typhoide.ProfilSSR);
                Assert.Equal(Cim10TypePsy_Enum.NoDIAG_DP_DA, typhoide.TypePsy);
                Assert.Equal("Typhoïde", typhoide.CaptionShort);
                Assert.Equal("Fièvre typhoïde", typhoide.CaptionLong);
            }
            finally
            {
                read.Close();
            }
        }

        [Fact]
        public void Import_ReplacesTheCim10TablesAndReadsZippedWindows1252Text()
        {
            // The first import fills the tables from the full source, so the second one has rows
            // to replace.
            Schema.ImportFromFile(WriteSource("cim10.txt", Source));
            string zip = Path.Combine(dir, "cim10.zip");
            // The archive holds a single entry named LIBCIM10.TXT, written in Windows-1252 with
            // CRLF line ends.
            using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(archive.CreateEntry("LIBCIM10.TXT").Open(), Encoding.GetEncoding(1252)))
                writer.Write("CHAP|I|Certaines maladies infectieuses et parasitaires\r\nA00|0||0|Choléra|Choléra\r\n");

            Schema.ImportFromFile(zip);

            // One chapter, no sub-chapter and one diagnosis remain, so the zip's content replaced
            // the earlier rows instead of adding to them, and the é in Choléra came through the
            // 1252 decoding.
            Assert.Single(DataEntityUtils.LoadTable<cim10_chapter>(cnx));
            Assert.Empty(DataEntityUtils.LoadTable<cim10_subchapter>(cnx));
            Assert.Equal("A00 - Choléra", Assert.Single(DataEntityUtils.LoadTable<cim10_diag>(cnx)).ToString());
        }

        [Theory]
        [InlineData("A02|0||0|Salmonellose")]              // a field missing
        [InlineData("A02|0||2|Salmonellose|Salmonellose")] // type psy 2 is no Cim10TypePsy_Enum value
        [InlineData("SCHAP|I|A00|Maladies intestinales")]  // sub-chapter without its last code
        public void Import_StopsAtAMalformedLineAndKeepsTheTables(string line)
        {
            // Six diagnoses are in place before the failing import.
            Schema.ImportFromFile(WriteSource("cim10.txt", Source));

            var error = Assert.Throws<FormatException>(() => Schema.ImportFromFile(WriteSource("autre.txt", "A02|0||0|Salmonellose|Salmonellose\n" + line + "\n")));

            Assert.Contains("ligne 2", error.Message);
            Assert.Equal(6, DataEntityUtils.LoadTable<cim10_diag>(cnx).Count);
            Assert.False(DataEntityUtils.RecordExists<cim10_diag>(Where.Equal("CodeDiag", "A02"), cnx));
        }

        [Fact]
        public async Task Cim10Api_WalksChaptersCodesAndChildCodes()
        {
            Schema.ImportFromFile(WriteSource("cim10.txt", Source));

            var chapter = DataEntityUtils.LoadTable<cim10_chapter>(cnx).First();
            var sub = Assert.Single(DataEntityUtils.LoadTable<cim10_subchapter>(Where.Equal("ChapterCode", chapter.ChapterCode), cnx));
            // The sub-chapter's bounds A00 and A09, given as a range, must yield only the
            // three-character codes A00 and A01, not A000 or A010, and not B01, which lies outside
            // the range.
            var codes = (await CIM10.Get(new Cim10Criterias { Value1 = sub.SubChapterCode1, Value2 = sub.SubChapterCode2 }, cnx)).Items;
            Assert.Equal(new[] { "A00", "A01" }, codes.Cast<cim10_diag>().Select(d => d.CodeDiag));

            // As the tree asks for a code's children: the code followed by the many-joker.
            var children = (await CIM10.Get(new Cim10Criterias { CodeDiag = "A00" + "%" }, cnx)).Items;
            // The pattern A00% must give A000 and A001 only, not A00 itself.
            Assert.Equal(new[] { "A000", "A001" }, children.Cast<cim10_diag>().Select(d => d.CodeDiag));

            // The lower-case words el tor must find A001, whose captions contain El Tor, and no
            // other code.
            var found = (await CIM10.Get(new Cim10Criterias { SearchingCriteria = "el tor" }, cnx)).Items;
            Assert.Equal("A001", Assert.Single(found.Cast<cim10_diag>()).CodeDiag);
        }
    }
}
