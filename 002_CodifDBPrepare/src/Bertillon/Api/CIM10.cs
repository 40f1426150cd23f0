using Bravizo.Kernel;
using Bertillon.Models;
using CodifDBPrepare.Tables;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading.Tasks;

namespace Bertillon.Api
{
    /// <summary>
    /// Classe permettant l'accès à la recherche de données de la CIM10 dans la base de données en fonction de critères de recherche définie dans la classe Cim10Criterias (Search model for CIM10)
    /// </summary>
    internal class CIM10
    {
        /// <summary>
        /// The criteria are applied in order and each one overwrites rows. Order of precedence is
        /// range (Value1 and Value2), then CodeDiag, then SearchingCriteria.
        /// </summary>
        public static async Task<BasicResponseList<DataEntity>> Get(Cim10Criterias criterias = null, ClientProvider cnx = null)
        {
            if (cnx == null)
                cnx = AppClient.MainCnx;
            var rows = new List<cim10_diag>();
            var response = new BasicResponseList<DataEntity>();

            cnx.Open();
            try
            {
                switch (cnx.ConnectionType)
                {
                    case Connection_Type.FireBird:
                    case Connection_Type.MariaDB:
                    case Connection_Type.SQLServer:
                    case Connection_Type.Sqlite:
                        {
                            // si la clé est déterminée correctement
                            if (criterias.SearchingCriteria != null)
                            {
                                // Only texts of 4 characters or fewer are tried as a code prefix,
                                // in upper case as the codes are. Longer texts leave rows empty and
                                // go straight to the label search.
                                if (criterias.SearchingCriteria.Length <= 4)
                                    rows = await DataEntityUtils.LoadTableAsync<cim10_diag>(Where.Like("CodeDiag", $"{criterias.SearchingCriteria.ToUpper() + "%"}"), cnx);
                                if (rows.Count == 0)
                                {
                                    // Label prefix match comes first, then a substring match if
                                    // the prefix search finds nothing.
                                    rows = await DataEntityUtils.LoadTableAsync<cim10_diag>(Where.Like("CaptionLong", $"{criterias.SearchingCriteria + "%"}"), cnx);
                                    //Recherche en double %  % si pas résultat pour un code CDM
                                    if (rows.Count == 0)
                                    {
                                        rows = await DataEntityUtils.LoadTableAsync<cim10_diag>(Where.Like("CaptionLong", $"{"%" + criterias.SearchingCriteria + "%"}"), cnx);
                                    }
                                }
                            }
                            if (criterias.CodeDiag != null)
                            {
                                // Length is one more than the given code without its trailing joker,
                                // so "A01%" limits results to 4-character codes.
                                rows = DataEntityUtils.LoadTable<cim10_diag>(Where.Like("CodeDiag", $"{criterias.CodeDiag}"), Where.Compare("length(CodeDiag)", "=", criterias.CodeDiag.TrimEnd('%').Length + 1), cnx);
                            }
                            if (criterias.Value1 != null && criterias.Value2 != null)
                            {
                                // The bounds are inclusive string comparisons, and only
                                // 3-character codes are returned. Both values must be set.
                                var command = cnx.DBCreateCommand("select * from cim10_diag where CodeDiag between @value1 and @value2 and length(CodeDiag) = 3");
                                command.Connection = cnx.DBClient;
                                command.Parameters.Add(cnx.DBCreateParameter("value1", criterias.Value1));
                                command.Parameters.Add(cnx.DBCreateParameter("value2", criterias.Value2));
                                rows = DataEntityUtils.LoadRecordSet<cim10_diag>(command);
                            }
                            break;
                        }
                    // These connection types run no query and return an empty list.
                    case Connection_Type.APIRest:
                        {
                            break;
                        }
                    case Connection_Type.MySQL:
                        {
                            break;
                        }
                    case Connection_Type.Fake:
                        break;
                    default:
                        break;
                }
                rows.ForEach(row => response.Items.Add(row));
            }
            catch (Exception)
            {
                throw;
            }
            return response;
        }
    }
}
