/*
 * Maps CCAM_MODIFICATEUR rows: an integer key, a modificateur code string and its label.
 */
using Bravizo.Kernel;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CodifDBPrepare.Tables{
[Table("CCAM_MODIFICATEUR")]
public class CCAM_MODIFICATEUR : DataEntity {
	[Key]
	public int code_modificateur {get;set;}
	public string modificateur {get;set;}
	public string libelle {get;set;}

}

}
