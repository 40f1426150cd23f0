/*
 * Maps table OPT_MACRO, keyed on code_macro, onto a GynData record. Every constructor only
 * forwards its arguments to the base class. Those arguments can be nothing, a key, an XML element,
 * a connection, or a data reader with an optional field-index map.
 */
using System;
using System.Collections.Generic;

namespace RallaLin.database;


/// <summary>
/// Cette classe à été générée pas un onjet metier pour un objet en base de donné
/// Ce code devrait être relu attentivement
/// </summary>
[GynTable("OPT_MACRO", "code_macro", true)]
public class OPT_MACRO : GynData, IGynData
{
    public int code_macro { get; set; }

    public int sous_code_macro { get; set; }

    public int code_patient { get; set; }

    public int code_medecin { get; set; }

    public TypeAction_Enum type_action { get; set; }

    public int traiter { get; set; }

    /// <summary>
    /// Raw bytes, which nothing in this class builds or reads.
    /// </summary>
    public byte[] options { get; set; }

    public DateTime date_creation { get; set; }

    /// <summary>
    /// Returns the key alone, so two records print alike only when their code_macro values are
    /// equal. For example, code_macro 12 prints as "12".
    /// </summary>
    public override string ToString()
    {
        return this.code_macro.ToString();
    }

    public OPT_MACRO() : base() { }

    public OPT_MACRO(int pkID) : base(pkID) { }

    public OPT_MACRO(System.Xml.Linq.XElement item) : base(item) { }

    public OPT_MACRO(Connexion pCnx) : base(pCnx) { }

    public OPT_MACRO(Connexion pCnx, int pkID) : base(pCnx, pkID) { }

    public OPT_MACRO(System.Data.Common.DbDataReader reader) : base(reader) { }

    public OPT_MACRO(Connexion pCnx, System.Data.Common.DbDataReader reader) : base(pCnx, reader) { }

    public OPT_MACRO(System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(reader, fields) { }

    public OPT_MACRO(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }

}
