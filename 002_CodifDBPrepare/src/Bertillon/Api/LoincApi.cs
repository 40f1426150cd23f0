/*
 * Searches the LOINC table for the criteria text, first as a code prefix and then as part of the
 * long caption, returning the rows in a response list on the main connection unless another is
 * given.
 */
using Bravizo.Kernel;
using CodifDBPrepare.Tables;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bertillon.Api
{
    /// <summary>
    /// Recherche LOINC par code ou libellé.
    /// </summary>
    internal static class LoincApi
    {
        /// <summary>
        /// Préfixe du code (par exemple "2345" pour 2345-7), puis, sans résultat, libellé long
        /// contenant le texte.
        /// </summary>
        public static async Task<BasicResponseList<DataEntity>> GetActes(BasicCriterias criterias = null, ClientProvider cnx = null)
        {
            if (cnx == null)
                cnx = AppClient.MainCnx;
            var response = new BasicResponseList<DataEntity>();
            cnx.Open();
            // Connection types outside these four skip the search and return an empty response.
            switch (cnx.ConnectionType)
            {
                case Connection_Type.FireBird:
                case Connection_Type.MariaDB:
                case Connection_Type.SQLServer:
                case Connection_Type.Sqlite:
                    {
                        var rows = new List<LOINC>();
                        // Empty or null search text runs no query and returns no items.
                        if (!string.IsNullOrEmpty(criterias.SearchingCriteria))
                        {
                            rows = await DataEntityUtils.LoadTableAsync<LOINC>(Where.Like("Code", criterias.SearchingCriteria.ToUpper() + "%"), cnx);
                            // The caption search runs only when no code starts with the text; its
                            // text is not upper-cased, unlike the code prefix.
                            if (rows.Count == 0)
                                rows = await DataEntityUtils.LoadTableAsync<LOINC>(Where.Like("LongCaption", "%" + criterias.SearchingCriteria + "%"), cnx);
                        }
                        rows.ForEach(row => response.Items.Add(row));
                        break;
                    }
            }
            return response;
        }
    }
}
