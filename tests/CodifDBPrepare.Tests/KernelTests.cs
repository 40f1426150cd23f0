/*
 * Checks the kernel's data entity layer against the fresh Sqlite codification database that
 * CodifDb gives each test. CommitRecord is tried for insert, update and delete. DataEntityUtils is
 * exercised for loads, lookups and existence checks filtered by Where clauses, in both sync and
 * async forms. A server connection that cannot open is also checked. Rows are mostly added through
 * AddDiag, which commits a new cim10_diag.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Bravizo.Kernel;
using CodifDBPrepare.Tables;
using Xunit;

namespace CodifDBPrepare.Tests
{
    public class KernelTests : CodifDb
    {
        /// <summary>
        /// Sorting with the default string comparer keeps the assertions independent of the order
        /// the engine returns rows in.
        /// </summary>
        private static string[] Codes(List<cim10_diag> rows) => rows.Select(r => r.CodeDiag).OrderBy(c => c).ToArray();

        [Fact]
        public async Task CommitRecord_InsertsUpdatesAndDeletes()
        {
            var diag = new cim10_diag { CodeDiag = "A00", CaptionLong = "Choléra", TypePsy = Cim10TypePsy_Enum.NoDIAG_DP_DA };
            diag.BeginEdit();
            // A record opened with BeginEdit is inserted; it gets a non-zero key and comes back in
            // the Unchanged state.
            Assert.True(diag.CommitRecord(cnx));
            Assert.NotEqual(0, diag.IdCim10Diag);
            Assert.Equal(DataRowState.Unchanged, diag.RecordState);

            diag.CaptionLong = "Choléra, sans précision";
            // EndEdit after the field change is what makes the next commit write an update,
            // checked by reading the row back.
            diag.EndEdit();
            diag.CommitRecord(cnx);
            var read = DataEntityUtils.LoadRecord<cim10_diag>(diag.IdCim10Diag, cnx);
            Assert.Equal("Choléra, sans précision", read.CaptionLong);
            Assert.Equal(Cim10TypePsy_Enum.NoDIAG_DP_DA, read.TypePsy);

            // A deleted record is committed (it used to be refused for want of a key on IDataEntity).
            var other = AddDiag("A01", "Fièvres typhoïde et paratyphoïde");
            // Marking a loaded record Deleted and committing removes its row; the second record
            // goes through the async path.
            read.RecordState = DataRowState.Deleted;
            Assert.True(read.CommitRecord(cnx));
            other.RecordState = DataRowState.Deleted;
            Assert.True(await other.CommitRecordAsync(cnx));
            Assert.False(DataEntityUtils.RecordExists<cim10_diag>(diag.IdCim10Diag, cnx));
            Assert.Empty(DataEntityUtils.LoadTable<cim10_diag>(cnx));
        }

        [Fact]
        public async Task LoadTable_FiltersWithLikeBetweenIsNullAndIn()
        {
            AddDiag("A00", "Choléra");
            // Only this row has a null ProfilSSR; AddDiag's default is an empty string, which
            // IsNull does not match.
            AddDiag("A000", "Choléra classique", profilSSR: null);
            AddDiag("A001", "Choléra El Tor");
            AddDiag("B01", "Varicelle");

            Assert.Equal(new[] { "A00", "A000", "A001" }, Codes(DataEntityUtils.LoadTable<cim10_diag>(Where.Like("CodeDiag", "A00%"), cnx)));
            // Between includes both ends: A000 and A001 match, while A00 sorts before A000 and
            // stays out.
            Assert.Equal(new[] { "A000", "A001" }, Codes(DataEntityUtils.LoadTable<cim10_diag>(Where.Between("CodeDiag", "A000", "A001"), cnx)));
            Assert.Equal(new[] { "A000", "A001" }, Codes(await DataEntityUtils.LoadTableAsync<cim10_diag>(Where.Between("CodeDiag", "A000", "A001"), cnx)));
            Assert.Equal(new[] { "A000" }, Codes(DataEntityUtils.LoadTable<cim10_diag>(Where.IsNull("ProfilSSR"), cnx)));
            Assert.Equal(new[] { "A00", "A001", "B01" }, Codes(await DataEntityUtils.LoadTableAsync<cim10_diag>(Where.NotIsNull("ProfilSSR"), cnx)));
            Assert.Equal(new[] { "A00", "B01" }, Codes(DataEntityUtils.LoadTable<cim10_diag>(Where.In("CodeDiag", new List<string> { "A00", "B01" }), cnx)));

            // An empty "in" list matches no row: nothing is loaded, and nothing is deleted.
            Assert.Empty(DataEntityUtils.LoadTable<cim10_diag>(Where.In("CodeDiag", new List<string>()), cnx));
            // Deleting with the same empty list still reports success, and the count below shows
            // all four rows remain.
            Assert.True(DataEntityUtils.DeleteTable<cim10_diag>(Where.In("CodeDiag", new List<string>()), cnx));
            Assert.Equal(4, DataEntityUtils.LoadTable<cim10_diag>(cnx).Count);
        }

        [Fact]
        public void JockerSingle_MatchesOneCharacterInLike()
        {
            AddDiag("A00", "Choléra");
            AddDiag("A000", "Choléra classique");
            AddDiag("A0000", "Choléra classique, sans précision");

            // The single-character wildcard after "A00" needs exactly one more character: A000
            // matches, A00 (none) and A0000 (two) do not.
            Assert.Equal(new[] { "A000" }, Codes(DataEntityUtils.LoadTable<cim10_diag>(Where.Like("CodeDiag", "A00" + cnx.JockerSingle), cnx)));
        }

        [Fact]
        public void Open_OnAServerEngineWithoutItsFactory_ReturnsFalseWithTheError()
        {
            var server = new ClientProvider { ConnectionType = Connection_Type.MariaDB };
            // Open reports failure by returning false and filling LastError rather than throwing.
            Assert.False(server.Open());
            Assert.False(string.IsNullOrEmpty(server.LastError));
        }

        [Fact]
        public async Task LookUpAndRecordExists_ReadOneRowOnSqlite()
        {
            AddDiag("A00", "Choléra");
            var a001 = AddDiag("A001", "Choléra El Tor");
            AddDiag("B01", "Varicelle", profilSSR: null);

            Assert.Equal("Choléra El Tor", DataEntityUtils.LookUpString<cim10_diag>("CaptionLong", Where.Equal("CodeDiag", "A001"), "", cnx));
            // Both A00 and A001 match "A%"; ordering by "CodeDiag desc" makes A001 the row whose
            // key is returned.
            Assert.Equal(a001.IdCim10Diag, DataEntityUtils.LookUpInt<cim10_diag>("IdCim10Diag", Where.Like("CodeDiag", "A%"), "CodeDiag desc", cnx));
            Assert.Equal("B01", await DataEntityUtils.LookUpStringAsync<cim10_diag>("CodeDiag", Where.IsNull("ProfilSSR"), "", cnx));
            // With no matching row the lookup gives an empty string, not null.
            Assert.Equal(string.Empty, DataEntityUtils.LookUpString<cim10_diag>("CaptionLong", Where.Equal("CodeDiag", "Z99"), "", cnx));

            Assert.True(DataEntityUtils.RecordExists<cim10_diag>(a001.IdCim10Diag, cnx));
            // Existence can be asked by key or by a filter; B01 lies between B00 and B99.
            Assert.True(DataEntityUtils.RecordExists<cim10_diag>(Where.Between("CodeDiag", "B00", "B99"), cnx));
            Assert.False(await DataEntityUtils.RecordExistsAsync<cim10_diag>(Where.Between("CodeDiag", "C00", "C99"), cnx));
        }
    }
}
