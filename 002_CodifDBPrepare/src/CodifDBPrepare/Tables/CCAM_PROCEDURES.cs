/*
 * Maps CCAM_PROCEDURES rows, each linking an act's cle_acte to a cle_procedure key string, with a
 * date_effet.
 */
using Bravizo.Kernel;

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CodifDBPrepare.Tables{

[Table("CCAM_PROCEDURES")]
public class CCAM_PROCEDURES : DataEntity {
	[Key]
	public int code_procedure {get;set;}
	public string cle_acte {get;set;}
	public DateTime date_effet {get;set;}
	public string cle_procedure {get;set;}

}

}
