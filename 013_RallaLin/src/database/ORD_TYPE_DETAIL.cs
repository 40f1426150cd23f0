/*
 * Maps ORD_TYPE_DETAIL, keyed on code_type_detail, onto a GynData record: one numbered entry of an
 * ORD_ORDO_TYPE, linked through code_ordo_type. ORD_ORDO_TYPE.deleteFromDB removes these rows by
 * that column before it removes the type itself.
 */
using System.Collections.Generic;

namespace RallaLin.database;


/// <summary>
/// Cette classe à été générée pas un onjet metier pour un objet en base de donné
/// Ce code devrait être relu attentivement
/// </summary>
[GynTable("ORD_TYPE_DETAIL", "code_type_detail", true)]
public class ORD_TYPE_DETAIL : GynData, IGynData
{
    public int code_type_detail { get; set; }

    [GynField(0)]
    public int code_ordo_type { get; set; }

    public ORD_LigneGenre_Enum genre { get; set; }

    /// <summary>
    /// Raw bytes that this class neither builds nor reads.
    /// </summary>
    public byte[] donnees { get; set; }

    public string reference { get; set; }

    /// <summary>
    /// Stored as given, and nothing in this class sorts or renumbers the details.
    /// </summary>
    public int no_ordre { get; set; }

    public override string ToString()
    {
        return this.GetType().Name;
    }

    public ORD_TYPE_DETAIL() : base() { }

    public ORD_TYPE_DETAIL(int pkID) : base(pkID) { }

    public ORD_TYPE_DETAIL(System.Xml.Linq.XElement item) : base(item) { }

    public ORD_TYPE_DETAIL(Connexion pCnx) : base(pCnx) { }

    public ORD_TYPE_DETAIL(Connexion pCnx, int pkID) : base(pCnx, pkID) { }

    public ORD_TYPE_DETAIL(System.Data.Common.DbDataReader reader) : base(reader) { }

    public ORD_TYPE_DETAIL(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }

    public ORD_TYPE_DETAIL(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }

    public ORD_TYPE_DETAIL(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }

}
