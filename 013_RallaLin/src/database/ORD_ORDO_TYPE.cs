/*
 * Maps ORD_ORDO_TYPE, a labelled type keyed on code_ordo_type and tied to a code_medecin, onto a
 * GynData record. It adds a delete method that removes the type together with its ORD_TYPE_DETAIL
 * rows, using the transaction the caller passes in.
 */
using System;
using System.Collections.Generic;

namespace RallaLin.database;


/// <summary>
/// Cette classe à été générée pas un onjet metier pour un objet en base de donné
/// Ce code devrait être relu attentivement
/// </summary>
[GynTable("ORD_ORDO_TYPE", "code_ordo_type", true)]
public class ORD_ORDO_TYPE : GynData, IGynData
{
    public int code_ordo_type { get; set; }

    [GynField(0)]
    public int code_medecin { get; set; }

    public string libelle { get; set; }

    public ORD_LigneGenre_Enum genre { get; set; }

    public override string ToString()
    {
        return this.GetType().Name;
    }

    public ORD_ORDO_TYPE() : base() { }

    public ORD_ORDO_TYPE(int pkID) : base(pkID) { }

    public ORD_ORDO_TYPE(System.Xml.Linq.XElement item) : base(item) { }

    public ORD_ORDO_TYPE(Connexion pCnx) : base(pCnx) { }

    public ORD_ORDO_TYPE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }

    public ORD_ORDO_TYPE(System.Data.Common.DbDataReader reader) : base(reader) { }

    public ORD_ORDO_TYPE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }

    public ORD_ORDO_TYPE(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }

    public ORD_ORDO_TYPE(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }

    /// <summary>
    /// Deletes the matching ORD_TYPE_DETAIL rows first and then the type row, both through the
    /// inherited cnx within the same transaction, and finally marks recordState as Deleted. It
    /// returns false without running any query when the runtime type has no GynTableAttribute. Any
    /// exception from the queries is rethrown as is, leaving recordState unchanged.
    /// </summary>
    public virtual bool deleteFromDB(System.Data.Common.DbTransaction transac)
    {
        try
        {
            // Searches the runtime type's own attributes, and FirstOrDefault gives null when no
            // GynTableAttribute is found.
            GynTableAttribute attr = (GynTableAttribute)System.Linq.Enumerable.FirstOrDefault(GetType().GetCustomAttributes(false), t => t is GynTableAttribute);
            if (attr == null)
                return false;

            // Detail rows go first so that no ORD_TYPE_DETAIL row remains that refers to a removed
            // code_ordo_type. The int key is written straight into the text, so key 42 gives "...
            // where code_ordo_type = 42".
            cnx.ExecuteNonQuery($"delete from ORD_TYPE_DETAIL where code_ordo_type = {code_ordo_type}", transac);
            cnx.ExecuteNonQuery($"delete from ORD_ORDO_TYPE where code_ordo_type = {code_ordo_type}", transac);
            // Reached only after both deletes have succeeded.
            recordState = RecordState.Deleted;
        }
        catch (Exception)
        {
            throw;
        }
        return true;
    }

}
