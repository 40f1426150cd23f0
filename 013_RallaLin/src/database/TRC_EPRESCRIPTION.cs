/*
 * Maps two tables onto GynData records. TRC_EPRESCRIPTION, keyed on code_trace_eprescription,
 * holds one trace entry tied to a code_medecin and a code_sous_ordonnance. Each entry records
 * action, request and response times, standard and trace versions, and the returned code and
 * description. ORD_EP_MOTIF maps a libelle and a type to a string key.
 */
using System;
using System.Collections.Generic;

namespace RallaLin.database;

/// <summary>
/// Cette classe à été générée pas un onjet metier pour un objet en base de donné
/// Ce code devrait être relu attentivement
/// </summary>
[GynTable("TRC_EPRESCRIPTION", "code_trace_eprescription", true)]
public class TRC_EPRESCRIPTION : GynData, IGynData
{
    public int code_trace_eprescription { get; set; }
    [GynField(0)]
    public int code_medecin { get; set; }
    [GynField(0)]
    public int code_sous_ordonnance { get; set; }
    /// <summary>
    /// dh_action, dh_demande, dh_requete and dh_reponse are separate values, and nothing here
    /// orders them or checks them against one another.
    /// </summary>
    public DateTime dh_action { get; set; }
    public string ver_norme { get; set; }
    public string ver_trace { get; set; }
    public string type_ep { get; set; }
    public string action { get; set; }
    public string num_psam { get; set; }
    public string finess { get; set; }
    public string spe { get; set; }
    public string num_ep { get; set; }
    public DateTime dh_demande { get; set; }
    public DateTime dh_requete { get; set; }
    public DateTime dh_reponse { get; set; }
    public string code { get; set; }
    public string description { get; set; }
    public string logiciel { get; set; }
    public string version { get; set; }

    public override string ToString()
    {
        return this.GetType().Name;
    }

    public TRC_EPRESCRIPTION() : base() { }

    public TRC_EPRESCRIPTION(Connexion pCnx) : base(pCnx) { }

    public TRC_EPRESCRIPTION(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }

}


/// <summary>
/// Unlike the other GynTable attributes in these files, this one passes only the table and key
/// names, without the third argument. Its key, code_ep_motif, is a string rather than an int.
/// </summary>
[GynTable("ORD_EP_MOTIF", "code_ep_motif")]
public class ORD_EP_MOTIF : GynData, IGynData
{

    public string code_ep_motif { get; set; }
    public string libelle { get; set; }
    public int type { get; set; }


    /// <summary>
    /// Returns only the class name, never the code or the libelle.
    /// </summary>
    public override string ToString()
    {
        return this.GetType().Name;
    }

    public ORD_EP_MOTIF() : base() { }

    public ORD_EP_MOTIF(Connexion pCnx) : base(pCnx) { }

    public ORD_EP_MOTIF(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }

}
