using Bravizo.Kernel;
using CodifDBPrepare.Tables;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bertillon.Api
{
    /// <summary>
    /// Codes CISP : ceux d'un chapitre (la lettre qui commence le code) et la recherche par code ou
    /// libellé.
    /// </summary>
    internal static class CispApi
    {
        /// <summary>
        /// Codes du chapitre ChapterCode, par exemple "A" donne A01, A02...
        /// </summary>
        public static async Task<BasicResponseList<DataEntity>> GetSubChapters(string chapterCode, ClientProvider cnx = null)
        {
            if (cnx == null)
                cnx = AppClient.MainCnx;
            var response = new BasicResponseList<DataEntity>();
            cnx.Open();
            switch (cnx.ConnectionType)
            {
                case Connection_Type.FireBird:
                case Connection_Type.MariaDB:
                case Connection_Type.SQLServer:
                case Connection_Type.Sqlite:
                    {
                        var rows = await DataEntityUtils.LoadTableAsync<cisp_primarycare>(Where.Like("CISPCode", chapterCode + "%"), cnx);
                        rows.ForEach(row => response.Items.Add(row));
                        break;
                    }
            }
            return response;
        }

        /// <summary>
        /// Recherche par préfixe du code (en majuscules, comme les codes), puis, sans résultat, par
        /// libellé contenant le texte.
        /// </summary>
        public static async Task<BasicResponseList<DataEntity>> GetActes(BasicCriterias criterias = null, ClientProvider cnx = null)
        {
            if (cnx == null)
                cnx = AppClient.MainCnx;
            var response = new BasicResponseList<DataEntity>();
            cnx.Open();
            switch (cnx.ConnectionType)
            {
                case Connection_Type.FireBird:
                case Connection_Type.MariaDB:
                case Connection_Type.SQLServer:
                case Connection_Type.Sqlite:
                    {
                        var rows = new List<cisp_primarycare>();
                        if (!string.IsNullOrEmpty(criterias.SearchingCriteria))
                        {
                            rows = await DataEntityUtils.LoadTableAsync<cisp_primarycare>(Where.Like("CISPCode", criterias.SearchingCriteria.ToUpper() + "%"), cnx);
                            if (rows.Count == 0)
                                rows = await DataEntityUtils.LoadTableAsync<cisp_primarycare>(Where.Like("Caption", "%" + criterias.SearchingCriteria + "%"), cnx);
                        }
                        rows.ForEach(row => response.Items.Add(row));
                        break;
                    }
            }
            return response;
        }
    }
}
