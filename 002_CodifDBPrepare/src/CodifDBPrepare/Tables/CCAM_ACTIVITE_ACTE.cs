/*
 * Maps CCAM_ACTIVITE_ACTE rows, each linking an act's cle_acte to an activite value held as a
 * string.
 */
using Bravizo.Kernel;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CodifDBPrepare.Tables{
[Table("CCAM_ACTIVITE_ACTE")]
public class CCAM_ACTIVITE_ACTE : DataEntity {
	[Key]
	public int code_activite_acte {get;set;}
	public string cle_acte {get;set;}
	public string activite {get;set;}

}

}
