using System;
using System.Collections.Generic;

namespace RallaLin.database;


/// <summary>
/// Cette classe à été générée pas un onjet metier pour un objet en base de donné
/// Ce code devrait être relu attentivement
/// </summary>
[GynTable("PAR_ORDO_MOMENT", "code_moment", true)]
public class PAR_ORDO_MOMENT : GynData, IGynData
{
    /// <summary>
    /// Primary key of the moment settings table.
    /// </summary>
    public int code_moment { get; set; }

    public string libelle { get; set; }

    /// <summary>
    /// Only the time of day is meant here, but it is still stored as a full DateTime.
    /// </summary>
    public DateTime heure { get; set; }

    public override string ToString()
    {
        // Returns libelle so that lists show the label, as PAR_ORDO_FREQUENCE does.
        return this.libelle;
    }

    public PAR_ORDO_MOMENT() : base() { }

    public PAR_ORDO_MOMENT(int pkID) : base(pkID) { }

    public PAR_ORDO_MOMENT(System.Xml.Linq.XElement item) : base(item) { }

    public PAR_ORDO_MOMENT(Connexion pCnx) : base(pCnx) { }

    public PAR_ORDO_MOMENT(Connexion pCnx, int pkID) : base(pCnx, pkID) { }

    public PAR_ORDO_MOMENT(System.Data.Common.DbDataReader reader) : base(reader) { }

    public PAR_ORDO_MOMENT(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }

    public PAR_ORDO_MOMENT(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }

    public PAR_ORDO_MOMENT(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }

}
