/*
 * Maps ORD_LIGNE_MOMENT_PRISE, keyed on code_ligne_moment_prise, onto a GynData record for one
 * quantity taken at a given moment. Its code_ordonnance, code_ligne and code_ligne_prescription
 * share their names with the keys of ORD_ORDONNANCE, ORD_LIGNE_ORDONNANCE and
 * ORD_LIGNE_PRESCRIPTION. The class adds one member, a display-only text form of the quantity.
 */
using System;
using System.Collections.Generic;

namespace RallaLin.database;


/// <summary>
/// Cette classe à été générée pas un onjet metier pour un objet en base de donné
/// Ce code devrait être relu attentivement
/// </summary>
[GynTable("ORD_LIGNE_MOMENT_PRISE", "code_ligne_moment_prise", true)]
public class ORD_LIGNE_MOMENT_PRISE : GynData, IGynData
{
    public int code_ligne_moment_prise { get; set; }

    [GynField(0)]
    public int code_ordonnance { get; set; }

    [GynField(0)]
    public int code_ligne { get; set; }

    public int num_ordre { get; set; }

    public decimal quantite { get; set; }

    public string unite_prise { get; set; }

    public string moment_prise { get; set; }

    public DateTime heure_prise { get; set; }

    public string note { get; set; }

    public int code_ligne_prescription { get; set; }

    /// <summary>
    /// A getter-only computed value, marked XmlIgnore so it stays out of XML serialisation.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public string QuantiteAsText
    {
        get
        {
            // Uses exact decimal equality: 0.25, 0.5 and 0.75 become ¼, ½ and ¾, and 0.50m equals
            // .5m, so it also gives ½. Any other value, such as 1.25, falls through to ToString
            // and is formatted with the current culture's decimal separator.
            if (quantite == .25m)
                return "¼";
            if (quantite == .5m)
                return "½";
            else if (quantite == .75m)
                return "¾";
            return quantite.ToString();
        }
    }

    public override string ToString()
    {
        // Returns only the class name, not any field value.
        return this.GetType().Name;
    }

    public ORD_LIGNE_MOMENT_PRISE() : base() { }

    public ORD_LIGNE_MOMENT_PRISE(int pkID) : base(pkID) { }

    public ORD_LIGNE_MOMENT_PRISE(System.Xml.Linq.XElement item) : base(item) { }

    public ORD_LIGNE_MOMENT_PRISE(Connexion pCnx) : base(pCnx) { }

    public ORD_LIGNE_MOMENT_PRISE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }

    public ORD_LIGNE_MOMENT_PRISE(System.Data.Common.DbDataReader reader) : base(reader) { }

    public ORD_LIGNE_MOMENT_PRISE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }

    public ORD_LIGNE_MOMENT_PRISE(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }

    public ORD_LIGNE_MOMENT_PRISE(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }

}
