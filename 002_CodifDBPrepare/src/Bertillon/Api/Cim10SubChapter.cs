/*
 * Loads the cim10_subchapter rows whose ChapterCode equals the criteria's code into a response
 * list, using the main connection when none is given and opening it first.
 */
using Bravizo.Kernel;
using Bertillon.Models;
using CodifDBPrepare.Tables;
using System.Threading.Tasks;

namespace Bertillon.Api
{
    /// <summary>
    /// Sous-chapitres CIM10 d'un chapitre (critère ChapterCode de Cim10SubChapterCriterias)
    /// </summary>
    internal class Cim10SubChapter
    {
        public static async Task<BasicResponseList<DataEntity>> Get(Cim10SubChapterCriterias criterias = null, ClientProvider cnx = null)
        {
            if (cnx == null)
                cnx = AppClient.MainCnx;
            var response = new BasicResponseList<DataEntity>();
            cnx.Open();
            // Only these four connection types run the query; any other returns the empty
            // response.
            switch (cnx.ConnectionType)
            {
                case Connection_Type.FireBird:
                case Connection_Type.MariaDB:
                case Connection_Type.SQLServer:
                case Connection_Type.Sqlite:
                    {
                        // This is an equality test, not a prefix match, so the code must match the
                        // stored value exactly.
                        var rows = await DataEntityUtils.LoadTableAsync<cim10_subchapter>(Where.Equal("ChapterCode", criterias.ChapterCode), cnx);
                        rows.ForEach(row => response.Items.Add(row));
                        break;
                    }
            }
            return response;
        }
    }
}
