/*
 * Maps CCAM_MODIFICATEUR_COEF rows: a modificateur under a tariff grid, with start and end dates
 * and integer forfait and coefficient values.
 */
using Bravizo.Kernel;

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CodifDBPrepare.Tables{

[Table("CCAM_MODIFICATEUR_COEF")]
public class CCAM_MODIFICATEUR_COEF : DataEntity {
	[Key]
	public int code_modif_coef {get;set;}
	/// <summary>
	/// grille_tarifaire has the same int type as the code_grille key of CCAM_GRILLE.
	/// </summary>
	public int grille_tarifaire {get;set;}
	public string modificateur {get;set;}
	public DateTime date_debut {get;set;}
	public DateTime date_fin {get;set;}
	public int forfait {get;set;}
	public int coefficient {get;set;}

}

}
