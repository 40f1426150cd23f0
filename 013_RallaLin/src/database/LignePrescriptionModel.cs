/*
 * A plain data holder for one prescription line, with no base class and no behaviour. Its property
 * names repeat columns of ORD_LIGNE_ORDONNANCE and ORD_LIGNE_PRESCRIPTION, so it can carry values
 * from both records in a single object.
 */
namespace RallaLin.database;


public class LignePrescriptionModel
{
    public string libelle { get; set; }

    public string libelle_dci { get; set; }

    public string posologie { get; set; }

    public string code_cip13 { get; set; }

    public ORD_LigneGenre_Enum genre { get; set; }

    public string unite_dosage_nom { get; set; }

    /// <summary>
    /// duree is a string here, while ORD_LIGNE_PRESCRIPTION stores it as an int, so copying between
    /// the two needs a conversion.
    /// </summary>
    public string duree { get; set; }

    public int nb_conditionnement { get; set; }

    public int nbunite { get; set; }

    public int id_produit { get; set; }

    public int id_dci { get; set; }

    public int id_lppr { get; set; }

    public int hors_amm { get; set; }

    public int non_substituable { get; set; }

    public int non_remboursable { get; set; }

    public int hors_nomencl { get; set; }

    public int nb_renouvellement { get; set; }

    public int type_ligne { get; set; }

    public int rtu { get; set; }

    public int trt_antibio { get; set; }
}
