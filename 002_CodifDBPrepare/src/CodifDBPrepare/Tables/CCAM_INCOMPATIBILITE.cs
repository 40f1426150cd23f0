/*
 * Maps CCAM_INCOMPATIBILITE rows. Each row pairs an act's cle_acte with an incompatible string and
 * a date_effet, under an integer key.
 */
using Bravizo.Kernel;

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CodifDBPrepare.Tables{

[Table("CCAM_INCOMPATIBILITE")]
public class CCAM_INCOMPATIBILITE : DataEntity {
	[Key]
	public int code_incompatibilite {get;set;}
	public string cle_acte {get;set;}
	public DateTime date_effet {get;set;}
	public string incompatible {get;set;}

}

}
