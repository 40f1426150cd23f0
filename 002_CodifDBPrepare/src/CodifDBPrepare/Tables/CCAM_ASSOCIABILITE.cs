/*
 * Maps CCAM_ASSOCIABILITE rows. Each row pairs an act and activity with an associated act and
 * activity, and adds a date_effet and an integer regle. activite is an int here but a string in
 * CCAM_ACTIVITE_ACTE.
 */
using Bravizo.Kernel;

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CodifDBPrepare.Tables{

[Table("CCAM_ASSOCIABILITE")]
public class CCAM_ASSOCIABILITE : DataEntity {
	[Key]
	public int code_associabilite {get;set;}
	public string cle_acte {get;set;}
	public int activite {get;set;}
	public DateTime date_effet {get;set;}
	public string acte_asso {get;set;}
	public int activite_asso {get;set;}
	public int regle {get;set;}

}

}
