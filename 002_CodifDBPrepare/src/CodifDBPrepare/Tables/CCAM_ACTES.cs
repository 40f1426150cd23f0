/*
 * Maps one row of the CCAM_ACTES table onto a DataEntity. Each row holds an act's key string, a
 * short label and a long label, creation and end dates, ten assurance strings and ten arborescence
 * integers. ToString shows the act as its key and short label.
 */
using Bravizo.Kernel;

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CodifDBPrepare.Tables{

[Table("CCAM_ACTES")]
public class CCAM_ACTES : DataEntity {
	/// <summary>
	/// code_acte is the integer primary key. The other CCAM tables here point to an act through a
	/// cle_acte string, not through this number.
	/// </summary>
	[Key]
	public int code_acte {get;set;}
	public string cle_acte {get;set;}
	public string libelle_court {get;set;}
	public string type_acte {get;set;}
	public string sexe {get;set;}
	/// <summary>
	/// date_creation and date_fin are non-nullable DateTime, so a row without a date cannot be held
	/// as null here.
	/// </summary>
	public DateTime date_creation {get;set;}
	public DateTime date_fin {get;set;}
	public string assurance1 {get;set;}
	public string assurance2 {get;set;}
	public string assurance3 {get;set;}
	public string assurance4 {get;set;}
	public string assurance5 {get;set;}
	public string assurance6 {get;set;}
	public string assurance7 {get;set;}
	public string assurance8 {get;set;}
	public string assurance9 {get;set;}
	public string assurance10 {get;set;}
	public string deplacement {get;set;}
	public int arborescence1 {get;set;}
	public int arborescence2 {get;set;}
	public int arborescence3 {get;set;}
	public int arborescence4 {get;set;}
	public int arborescence5 {get;set;}
	public int arborescence6 {get;set;}
	public int arborescence7 {get;set;}
	public int arborescence8 {get;set;}
	public int arborescence9 {get;set;}
	public int arborescence10 {get;set;}
	public string place_arborescence {get;set;}
	public string code_structure {get;set;}
	public string code_precedent {get;set;}
	public string code_suivant {get;set;}
	public string libelle_long {get;set;}
	public string ccam26 {get;set;}
	public string ccam27 {get;set;}
	public string ccam28 {get;set;}
	public string ccam22 {get;set;}
	public string ccam24 {get;set;}
	public string ccam25 {get;set;}
	public string ccam31 {get;set;}
	public string ccam34 {get;set;}
    public override string ToString()
    {
        // C# turns a null part into an empty string, so cle_acte "A" with a null libelle_court
        // gives "A - ".
        return cle_acte+" - "+libelle_court;
    }

}

}
