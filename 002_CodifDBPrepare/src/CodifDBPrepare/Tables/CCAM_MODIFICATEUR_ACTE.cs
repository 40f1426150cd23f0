/*
 * Maps CCAM_MODIFICATEUR_ACTE rows, each linking an act's cle_acte and an activity code to a
 * modificateur string, with a date_effet.
 */
using Bravizo.Kernel;

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CodifDBPrepare.Tables{

[Table("CCAM_MODIFICATEUR_ACTE")]
public class CCAM_MODIFICATEUR_ACTE : DataEntity {
	[Key]
	public int code_modif_acte {get;set;}
	public string cle_acte {get;set;}
	/// <summary>
	/// code_activite is a string, the same type as activite in CCAM_ACTIVITE_ACTE.
	/// </summary>
	public string code_activite {get;set;}
	public DateTime date_effet {get;set;}
	public string modificateur {get;set;}

}

}
