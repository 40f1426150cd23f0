/*
 * Loads CCAM data from the database into a response list, using the given connection or the shared
 * main connection when none is passed. Get returns the tree nodes whose code_pere matches a menu
 * code. GetActes returns acts, filtered either by a path of tree levels or by a text search on the
 * act key and then on the short label. Both methods open the connection and query only for the
 * FireBird, SQL Server, MariaDB and Sqlite types; any other type returns an empty response.
 */
using Bravizo.Kernel;
using Bertillon.Models;
using CodifDBPrepare.Tables;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;

namespace Bertillon.Api
{
    internal static class CcamApi
    {
        /// <summary>
        /// Charge les arborescences filles du feuillet CodeMenu
        /// </summary>
        public static async Task<BasicResponseList<DataEntity>> Get(CCAMCriterias criterias = null, ClientProvider cnx = null)
        {
            if (cnx == null)
                cnx = AppClient.MainCnx;
            var response = new BasicResponseList<DataEntity>();
            cnx.Open();
            try
            {
                switch (cnx.ConnectionType)
                {
                    case Connection_Type.FireBird:
                    case Connection_Type.SQLServer:
                    case Connection_Type.MariaDB:
                    case Connection_Type.Sqlite:
                        {
                            // A CodeMenu of zero or less runs no query and returns an empty list.
                            if (criterias.CodeMenu > 0)
                            {
                                var rows = await DataEntityUtils.LoadTableAsync<CCAM_ARBORESCENCE>(Where.Like("code_pere", criterias.CodeMenu), cnx);
                                rows.ForEach(row => response.Items.Add(row));
                            }
                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                // The message goes to debug output, and the bare throw rethrows the exception with
                // its original stack trace.
                Debug.Print(ex.Message);
                throw;
            }
            return response;
        }
        /// <summary>
        /// Returns the CCAM acts matching a tree path or a search text. When both are given, the
        /// text search result replaces the path result.
        /// </summary>
        public static async Task<BasicResponseList<DataEntity>> GetActes(CCAMCriterias criterias = null, ClientProvider cnx = null)
        {
            if (cnx == null)
                cnx = AppClient.MainCnx;
            var response = new BasicResponseList<DataEntity>();
            cnx.Open();
            try
            {
                switch (cnx.ConnectionType)
                {
                    case Connection_Type.FireBird:
                    case Connection_Type.SQLServer:
                    case Connection_Type.MariaDB:
                    case Connection_Type.Sqlite:
                        {
                            // rows starts empty, so with neither criterion set the response has no
                            // items.
                            List<CCAM_ACTES> rows = new List<CCAM_ACTES>();
                            if (criterias.Path != null && criterias.Path.Count > 0)
                            {
                                var command = cnx.DBCreateCommand("select * from ccam_actes where 1=1");
                                command.Connection = cnx.DBClient;
                                StringBuilder whereClause = new StringBuilder();
                                var i = 0;
                                // Each entry i of Path fixes the column arborescence{i+1}. For
                                // example, Path [3, 12] appends " AND arborescence1 = 3  AND
                                // arborescence2 = 12 ".
                                for (i = 0; i < criterias.Path.Count; i++)
                                {
                                    whereClause.Append($" AND arborescence{i + 1} = {criterias.Path[i]} ");
                                }
                                // After the loop, i equals Path.Count. Below ten levels, the next
                                // level column must be 0, so Path [3, 12] also adds arborescence3
                                // = 0. With ten entries, no extra condition is added.
                                if (i < 10)
                                {
                                    whereClause.Append($" AND arborescence{i + 1} = 0 ");
                                }
                                command.CommandText += whereClause?.ToString();
                                rows = DataEntityUtils.LoadRecordSet<CCAM_ACTES>(command);
                            }
                            // si la clé est déterminée correctement
                            if (!string.IsNullOrEmpty(criterias.SearchingCriteria))
                            {
                                // Text search replaces any tree result when both criteria are
                                // given. It first tries a prefix match on the act key, in upper
                                // case as the keys are.
                                rows = await DataEntityUtils.LoadTableAsync<CCAM_ACTES>(Where.Like("cle_acte", criterias.SearchingCriteria.ToUpper() + "%"), cnx);
                                // If the key prefix finds nothing, the search falls back to a
                                // contains match on libelle_court, using the text's original case.
                                if (rows.Count == 0)
                                {
                                    rows = await DataEntityUtils.LoadTableAsync<CCAM_ACTES>(Where.Like("libelle_court", "%" + criterias.SearchingCriteria + "%"), cnx);
                                }
                            }
                            rows.ForEach(row => response.Items.Add(row));
                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                Debug.Print(ex.Message);
                throw;
            }
            return response;
        }
    }
}
