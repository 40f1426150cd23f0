/*
 * Maps ORD_ORDO_TYPE rows, a named prescription template per medecin with a genre. It overrides
 * deleteFromDB to remove the template's ORD_TYPE_DETAIL rows before the template row itself. Both
 * deletes run on the caller's DbTransaction, so commit or rollback is left to the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Xml.Linq;

namespace RallaLin.database
{
    [GynTable("ORD_ORDO_TYPE", "code_ordo_type", true)]
    public class ORD_ORDO_TYPE : GynData, IGynData
    {
        public int code_ordo_type
        {
            get; set;
        }

        [GynField(0)]
        public int code_medecin
        {
            get; set;
        }

        public string libelle
        {
            get; set;
        }

        public ORD_LigneGenre_Enum genre
        {
            get; set;
        }

        public override string ToString()
        {
            return GetType().Name;
        }

        public ORD_ORDO_TYPE()
        {
        }

        public ORD_ORDO_TYPE(int pkID) : base(pkID)
        {
        }

        public ORD_ORDO_TYPE(XElement item) : base(item)
        {
        }

        public ORD_ORDO_TYPE(Connexion pCnx) : base(pCnx)
        {
        }

        public ORD_ORDO_TYPE(Connexion pCnx, int pkID) : base(pCnx, pkID)
        {
        }

        public ORD_ORDO_TYPE(DbDataReader reader) : base(reader)
        {
        }

        public ORD_ORDO_TYPE(Connexion pCnx, DbDataReader reader) : base(pCnx, reader)
        {
        }

        public ORD_ORDO_TYPE(DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields)
        {
        }

        public ORD_ORDO_TYPE(Connexion pCnx, DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields)
        {
        }

        /// <summary>
        /// Supprime le type d'ordonnance et ses détails de la base
        /// </summary>
        /// <returns>True if success</returns>
        public override bool deleteFromDB(DbTransaction transac)
        {
            try
            {
                // GetCustomAttributes(false) does not look at inherited attributes. A subclass
                // without its own GynTable attribute therefore gets false here, and nothing is
                // deleted.
                GynTableAttribute attr = (from t in GetType().GetCustomAttributes(false)
                                          where t is GynTableAttribute
                                          select t).FirstOrDefault() as GynTableAttribute;
                if (attr == null)
                {
                    return false;
                }

                // Detail rows are removed before the parent row. For code_ordo_type 12 the
                // statements are "delete from ORD_TYPE_DETAIL where code_ordo_type = 12" and then
                // the same clause on ORD_ORDO_TYPE.
                cnx.ExecuteNonQuery("delete from ORD_TYPE_DETAIL where code_ordo_type = " + code_ordo_type, transac);
                cnx.ExecuteNonQuery("delete from ORD_ORDO_TYPE where code_ordo_type = " + code_ordo_type, transac);
                // The record state changes only after both statements return. If either throws,
                // the catch rethrows the exception and recordState stays as it was.
                recordState = RecordState.Deleted;

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }

    }
}
