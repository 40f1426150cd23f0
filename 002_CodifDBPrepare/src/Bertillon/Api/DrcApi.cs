using Bravizo.Kernel;
using CodifDBPrepare.Tables;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bertillon.Api
{
    /// <summary>
    /// Résultats de consultation (DRC) : la liste filtrée, la définition d'un résultat et ses
    /// correspondances CIM10/CISP.
    /// </summary>
    internal static class DrcApi
    {
        /// <summary>
        /// Résultats dont le libellé contient filter ; tous quand filter est vide.
        /// </summary>
        public static async Task<BasicResponseList<DataEntity>> GetItems(string filter, ClientProvider cnx = null)
        {
            if (cnx == null)
                cnx = AppClient.MainCnx;
            var response = new BasicResponseList<DataEntity>();
            cnx.Open();
            var rows = string.IsNullOrEmpty(filter)
                ? await DataEntityUtils.LoadTableAsync<drc_ref>(cnx)
                : await DataEntityUtils.LoadTableAsync<drc_ref>(Where.Like("lib_rc", "%" + filter + "%"), cnx);
            rows.ForEach(row => response.Items.Add(row));
            return response;
        }

        /// <summary>
        /// Lignes de la définition du résultat, dans leur ordre, pour sa dernière version.
        /// </summary>
        public static string GetItemDefinition(int refRcId, ClientProvider cnx = null)
        {
            var rows = DataEntityUtils.LoadTable<drc_definition>(Where.Equal("ref_rc_id", refRcId), cnx ?? AppClient.MainCnx);
            if (rows.Count == 0)
                return string.Empty;
            int version = rows.Max(row => row.rc_version);
            return string.Join("\n", rows.Where(row => row.rc_version == version).OrderBy(row => row.ordre).Select(row => row.lib));
        }

        /// <summary>
        /// Correspondances CIM10/CISP du résultat.
        /// </summary>
        public static async Task<List<drc_cim_cisp>> GetItemCorrespondancesAsync(int refRcId, ClientProvider cnx = null)
        {
            return await DataEntityUtils.LoadTableAsync<drc_cim_cisp>(Where.Equal("ref_rc_id", refRcId), cnx ?? AppClient.MainCnx);
        }
    }
}
