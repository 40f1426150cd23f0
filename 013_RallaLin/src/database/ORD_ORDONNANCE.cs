/*
 * Maps ORD_ORDONNANCE, keyed on code_ordonnance, onto a GynData record. ORD_SOUS_ORDONNANCE,
 * ORD_LIGNE_ORDONNANCE and ORD_LIGNE_PRESCRIPTION each carry a code_ordonnance with the same name
 * as this key. Besides its stored columns, the class holds members marked XmlIgnore, such as
 * creatinine values, weight, height and pregnancy or breastfeeding details, which stay out of XML
 * serialisation.
 */
using System;
using System.Collections.Generic;

namespace RallaLin.database;


/// <summary>
/// Cette classe à été générée pas un onjet metier pour un objet en base de donné
/// Ce code devrait être relu attentivement
/// </summary>
[GynTable("ORD_ORDONNANCE", "code_ordonnance", true)]
public class ORD_ORDONNANCE : GynData, IGynData
{
    public int code_ordonnance { get; set; }

    [GynField(0)]
    public int code_patient { get; set; }

    [GynField(0)]
    public int code_medecin { get; set; }

    public DateTime date_creation { get; set; }

    public string donnees { get; set; }

    public int code_ordo_type { get; set; }

    public int view_dci { get; set; }

    public string note { get; set; }

    public string info_bdm { get; set; }

    public string prescr_externe { get; set; }

    [System.Xml.Serialization.XmlIgnore]
    public decimal creatinemie_micromol { get; set; }

    [System.Xml.Serialization.XmlIgnore]
    public decimal creatinemie_mg { get; set; }

    [System.Xml.Serialization.XmlIgnore]
    public int sa { get; set; }

    /// <summary>
    /// Declared as a public field, not a property, as are allaitement, dateDebutAllaitement,
    /// grossesse, poids and taille.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public DateTime date_interview;

    [System.Xml.Serialization.XmlIgnore]
    public int allaitement;

    /// <summary>
    /// Nullable, so an absent start date is null instead of DateTime.MinValue.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public DateTime? dateDebutAllaitement;

    [System.Xml.Serialization.XmlIgnore]
    public int eprescription_sous_type { get; set; }

    /// <summary>
    /// Held only in memory here, while ORD_SOUS_ORDONNANCE stores a pharmacie column of the same
    /// name.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public string pharmacie { get; set; }

    [System.Xml.Serialization.XmlIgnore]
    public bool grossesse;

    public override string ToString()
    {
        return this.GetType().Name;
    }

    /// <summary>
    /// Starts at -1 instead of 0, and taille below does the same. Field initializers run before the
    /// base constructor, so these values are already in place while GynData initialises the object.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public decimal poids = -1;

    [System.Xml.Serialization.XmlIgnore]
    public int taille = -1;

    public ORD_ORDONNANCE() : base() { }

    public ORD_ORDONNANCE(int pkID) : base(pkID) { }

    public ORD_ORDONNANCE(System.Xml.Linq.XElement item) : base(item) { }

    public ORD_ORDONNANCE(Connexion pCnx) : base(pCnx) { }

    public ORD_ORDONNANCE(Connexion pCnx, int pkID) : base(pCnx, pkID) { }

    public ORD_ORDONNANCE(System.Data.Common.DbDataReader reader) : base(reader) { }

    public ORD_ORDONNANCE(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }

    public ORD_ORDONNANCE(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }

    public ORD_ORDONNANCE(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }

}
