/*
 * Maps ORD_LIGNE_PRESCRIPTION, keyed on code_ligne_prescription, onto a GynData record holding
 * dosage, quantity, duration, interval and stop details. Its code_ordonnance and code_ligne share
 * their names with the keys of ORD_ORDONNANCE and ORD_LIGNE_ORDONNANCE. Presentation turns the
 * stored dosage-unit name into a short label. Only four constructors exist: empty, connection,
 * connection with reader and field map, and XML element.
 */
using System;
using System.Collections.Generic;

namespace RallaLin.database;


/// <summary>
/// Cette classe à été générée pas un onjet metier pour un objet en base de donné
/// Ce code devrait être relu attentivement
/// </summary>
[GynTable("ORD_LIGNE_PRESCRIPTION", "code_ligne_prescription", true)]
public class ORD_LIGNE_PRESCRIPTION : GynData, IGynData
{
    public int code_ligne_prescription { get; set; }

    [GynField(0)]
    public int code_ordonnance { get; set; }

    [GynField(0)]
    public int code_ligne { get; set; }

    public int id_route { get; set; }

    public DateTime date_debut_trt { get; set; }

    public DateTime date_fin_trt { get; set; }

    public int unite_dosage_code { get; set; }

    public int unite_dosage_numero { get; set; }

    public string unite_dosage_nom { get; set; }

    [GynField(0)]
    public int nb_conditionnement { get; set; }

    public string conditionnement { get; set; }

    public int duree { get; set; }

    public int unite_duree { get; set; }

    public int intervalle { get; set; }

    public int unite_intervalle { get; set; }

    public int type_intervalle { get; set; }

    [GynField(0)]
    public DateTime date_arret_trt { get; set; }

    public string motif_arret_trt { get; set; }

    public int nbunite { get; set; }

    public string motif { get; set; }

    public string posologie { get; set; }

    /// <summary>
    /// A display-only getter, marked XmlIgnore so it stays out of XML serialisation.
    /// </summary>
    [System.Xml.Serialization.XmlIgnore]
    public string Presentation
    {
        get
        {
            // unite_dosage_nom must not be null, because calling ToUpper on a null string throws a
            // NullReferenceException.
            string s = this.unite_dosage_nom;
            // Matching ignores case through ToUpper, so "doseunit_mg" gives "mg". An unlisted name
            // is returned unchanged, keeping its original case.
            switch (s.ToUpper())
            {
                case "DOSEUNIT_MCG":
                    s = "mic-g";
                    break;
                case "DOSEUNIT_G":
                    s = "g";
                    break;
                case "DOSEUNIT_MG":
                    s = "mg";
                    break;
                case "DOSEUNIT_ML":
                    s = "ml";
                    break;
                case "DOSEUNIT_MU":
                    s = "Mu";
                    break;
                case "DOSEUNIT_KU":
                    s = "Ku";
                    break;
                case "DOSEUNIT_U":
                    s = "unité(s)";
                    break;
                case "DOSEUNIT_MMOL":
                    s = "Mmol";
                    break;
                // This label contains an accented É and spaces, so the stored name must upper-case
                // to exactly this text to match.
                case "UNITÉ DE PRISE":
                    s = "unité";
                    break;
            }
            return s;
        }
    }

    public override string ToString()
    {
        return this.GetType().Name;
    }


    protected override void InitDefaultValue()
    {
        // Adds nothing to the base defaults, so every field keeps whatever the base assigns.
        base.InitDefaultValue();        
    }

    public ORD_LIGNE_PRESCRIPTION() : base() { }

    public ORD_LIGNE_PRESCRIPTION(Connexion pCnx) : base(pCnx) { }

    public ORD_LIGNE_PRESCRIPTION(Connexion pCnx, System.Data.Common.DbDataReader reader, Dictionary<string, int> fields) : base(pCnx, reader, fields) { }

    public ORD_LIGNE_PRESCRIPTION(System.Xml.Linq.XElement item) : base(item) { }
}
