/*
 * Maps PAR_ORDO_FREQUENCE, keyed on code_frequence, onto a GynData record holding a label, a
 * string of moment codes and a sort number. All constructors forward their arguments unchanged to
 * GynData.
 */
using System.Collections.Generic;

namespace RallaLin.database;


/// <summary>
/// Cette classe à été générée pas un onjet metier pour un objet en base de donné
/// Ce code devrait être relu attentivement
/// </summary>
[GynTable("PAR_ORDO_FREQUENCE", "code_frequence", true)]
public class PAR_ORDO_FREQUENCE : GynData, IGynData
{
    public int code_frequence { get; set; }

    public string libelle { get; set; }

    /// <summary>
    /// Kept as one string, which this class neither splits nor checks against PAR_ORDO_MOMENT
    /// codes.
    /// </summary>
    public string codes_moments { get; set; }

    public int no_ordre { get; set; }

    /// <summary>
    /// Returns libelle, so a list of these records shows their labels. When libelle is null,
    /// ToString returns null.
    /// </summary>
    public override string ToString()
    {
        return this.libelle;
    }

    public PAR_ORDO_FREQUENCE() : base() { }

    public PAR_ORDO_FREQUENCE(int pkID) : base(pkID) { }

    public PAR_ORDO_FREQUENCE(System.Xml.Linq.XElement item) : base(item) { }

    public PAR_ORDO_FREQUENCE(Connexion pCnx) : base(pCnx) { }

    public PAR_ORDO_FREQUENCE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }

    public PAR_ORDO_FREQUENCE(System.Data.Common.DbDataReader reader) : base(reader) { }

    public PAR_ORDO_FREQUENCE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }

    public PAR_ORDO_FREQUENCE(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }

    public PAR_ORDO_FREQUENCE(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }

}
