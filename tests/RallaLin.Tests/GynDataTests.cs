/*
 * Exercises the data layer on Firebird. It covers opening a Connexion from an ini file and the
 * insert, load, update, XML and delete cycle of a table class with binary and null columns. It
 * also covers reading a text column back as a string, mapping short, char and float properties
 * from a reader, reusing one prepared insert command, and the Firebird specifics of Connexion.
 * RoundTrip is public static and takes the connection as a parameter, so it can run on any
 * Connexion.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using RallaLin.database;
using RallaLin.query;
using Xunit;

namespace RallaLin.Tests
{
    public class GynDataTests : IClassFixture<FirebirdDb>
    {
        private readonly FirebirdDb db;
        public GynDataTests(FirebirdDb db) { this.db = db; }

        [Fact]
        public void ConnexionFromIniFile_OpensTheDatabaseWithTheFirstStartRows()
        {
            Assert.Equal(ConnectionState.Open, db.Cnx.gynCnx.State);
            Assert.Equal(Connexion.firebird, db.Cnx.DatabaseProvider);
            GLB_MEDECIN sup = Medecin.Superviseur(db.Cnx);
            // The supervisor is the first-start doctor row, with code 1.
            Assert.Equal(1, sup.code_medecin);
            Assert.Equal("Superviseur", Medecin.groupes(db.Cnx).Single(g => g.code_groupe == sup.code_groupe).lib_groupe);

            // A wrong password gives a null Connexion rather than an exception.
            Assert.Null(GynDataUtil.ConnexionFromIniFile(db.WriteIni("wrong", "bad.ini"), out _));
        }

        [Fact]
        public void TableClass_RoundTripWithBinaryAndNullColumns()
        {
            int code = RoundTrip(db.Cnx);
            // gen_id with a step of 0 reads the generator without advancing it; it equals the key
            // RoundTrip inserted, which shows the key came from that generator.
            Assert.Equal(code, db.Cnx.LookUpNumeric(null, "select gen_id(GJOURNAL_REMPLACANTS, 0) from rdb$database"));
        }

        /// <summary>Insert (key from the generator or auto-increment), load, update, XML, delete; returns the key.</summary>
        public static int RoundTrip(Connexion cnx)
        {
            // byte[] columns are text: the value is the UTF-16 of an XML text, as PAR_COMCANAL.data holds.
            byte[] detail = GynDataUtil.StringToBytes("<detail><poste>Salle d'écoute</poste><motif>congé à l'été</motif></detail>");
            // code_user is 0 and user_windows is left unset, so the count below checks that 0 is
            // stored as NULL and a null string as an empty string.
            var j = new JOURNAL_REMPLACANTS(cnx) { code_user = 0, code_remplacant = 7, detail = detail, station = "Poste-é", date_creation = new DateTime(2024, 2, 29, 8, 30, 0) };
            Assert.True(j.saveToDB());
            int code = j.code_journal;
            Assert.True(code > 0);
            Assert.Equal(1, cnx.LookUpNumeric(null, "select count(*) from JOURNAL_REMPLACANTS where code_user is null and user_windows = '' and code_journal = " + code));

            var loaded = new JOURNAL_REMPLACANTS(cnx, code);
            Assert.True(loaded.loadFromDB());
            Assert.Equal(detail, loaded.detail);
            Assert.Equal("Poste-é", loaded.station);
            Assert.Equal(new DateTime(2024, 2, 29, 8, 30, 0), loaded.date_creation);

            loaded.code_user = 3;
            loaded.date_creation = DateTime.MinValue; // written as NULL
            loaded.detail = GynDataUtil.StringToBytes("<detail>reçu</detail>");
            Assert.True(loaded.saveToDB(), loaded.lastError);
            var again = new JOURNAL_REMPLACANTS(cnx, code);
            again.loadFromDB();
            Assert.Equal(3, again.code_user);
            // The NULL date reads back as DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, again.date_creation);
            Assert.Equal("<detail>reçu</detail>", GynDataUtil.BytesToString(again.detail));

            // The XML constructor keeps the key and the binary column.
            var copy = new JOURNAL_REMPLACANTS(XElement.Parse(loaded.ToXML()));
            Assert.Equal(code, copy.code_journal);
            Assert.Equal(loaded.detail, copy.detail);
            Assert.Equal("Poste-é", copy.station);

            Assert.True(again.deleteFromDB());
            // After the delete, loading by the same key reports failure.
            Assert.False(new JOURNAL_REMPLACANTS(cnx).loadFromDB(code));
            return code;
        }

        [Fact]
        public void Thesaurus_TextReadBackAsAString_AsDoctorConverterReadsTheGlossary()
        {
            var entry = new THE_THESAURUS(db.Cnx) { libelle = "Fièvre", texte = GynDataUtil.StringToBytes(@"{\rtf1 Fièvre à 39°}") };
            Assert.True(entry.saveToDB(), entry.lastError);
            using (var select = db.Cnx.CreateCommand("SELECT * FROM THE_THESAURUS where code_thesaurus = " + entry.code_thesaurus))
            using (var reader = select.ExecuteReader())
            {
                Assert.True(reader.Read());
                // The text column comes back from a plain reader as a string, not as bytes.
                Assert.Equal(@"{\rtf1 Fièvre à 39°}", (string)reader["texte"]);
            }
        }

        /// <summary>A table class with the short, char and float properties no table of the schema has yet.</summary>
        private class Probe : GynData
        {
            public Probe() { }
            public Probe(System.Data.Common.DbDataReader reader) : base(reader) { }
            public short petit { get; set; }
            public char lettre { get; set; }
            public float taux { get; set; }
        }

        [Fact]
        public void TableClass_WithShortCharAndFloatProperties_StartsEmptyAndLoadsARow()
        {
            var empty = new Probe();
            // A new object starts with zero, the null character and 0.
            Assert.Equal(new object[] { (short)0, '\0', 0f }, new object[] { empty.petit, empty.lettre, empty.taux });
            // The numeric(5,2) value 1.5 must convert to the float 1.5f, and char(1) to a single
            // char.
            using (var cmd = db.Cnx.CreateCommand("select cast(7 as smallint) as petit, cast('B' as char(1)) as lettre, cast(1.5 as numeric(5,2)) as taux from rdb$database"))
            {
                using (var reader = cmd.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    var row = new Probe(reader);
                    Assert.Equal(new object[] { (short)7, 'B', 1.5f }, new object[] { row.petit, row.lettre, row.taux });
                }
            }
        }

        [Fact]
        public void PreparedInsert_NullPropertyLeavesTheNextValuesInTheirColumns()
        {
            var first = new JOURNAL_REMPLACANTS(db.Cnx) { code_remplacant = 7, station = "Poste-1", user_windows = "anne" };
            using (var insert = first.insertPrepareCommand(false))
            {
                Assert.True(first.insertIntoDBWithCommand(null, insert, false));
                // A null station on the second insert through the same prepared command must not
                // shift the later values out of their columns.
                var second = new JOURNAL_REMPLACANTS(db.Cnx) { code_remplacant = 8, station = null, user_windows = "paul" };
                Assert.True(second.insertIntoDBWithCommand(null, insert, false));
                var back = new JOURNAL_REMPLACANTS(db.Cnx, second.code_journal);
                back.loadFromDB();
                // The null station reads back as an empty string, while user_windows keeps its own
                // value.
                Assert.Equal(new[] { "", "paul" }, new[] { back.station, back.user_windows });
            }
        }

        [Fact]
        public void Connexion_SingleJokerAndIdentityInsert_OnFirebird()
        {
            // The one-character wildcard after a matches ab, so the count is 1.
            Assert.Equal(1, db.Cnx.LookUpNumeric(null, "select count(*) from rdb$database where 'ab' like 'a" + db.Cnx.JockerSingle + "'"));
            db.Cnx.SetIdentityInsert("JOURNAL_REMPLACANTS", true); // Firebird takes a given key as it is
        }

        [Fact]
        public void ReaderOnACommand_LeavesTheSharedConnectionOpen()
        {
            // A second Connexion is opened from the same ini file, separate from the fixture's.
            Connexion cnx = GynDataUtil.ConnexionFromIniFile(db.Ini, out _);
            var found = cnx.Find(cnx.CreateCommand("select * from GLB_MEDECIN"), r => new GLB_MEDECIN(cnx, r));
            Assert.Equal("Superviseur", found.Single().nom);
            Assert.Equal(ConnectionState.Open, cnx.gynCnx.State);
            Assert.Single(Medecin.medecins(cnx)); // returns nothing on a closed connection
            // Closes only this test's own connection, leaving the fixture's connection open.
            cnx.Close();
        }
    }
}
