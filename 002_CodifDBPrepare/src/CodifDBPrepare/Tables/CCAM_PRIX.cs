/*
 * Maps CCAM_PRIX rows, each giving one integer prix for an act's cle_acte under a code_grille.
 */
using Bravizo.Kernel;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CodifDBPrepare.Tables{
[Table("CCAM_PRIX")]
public class CCAM_PRIX : DataEntity {
	[Key]
	public int code_prix {get;set;}
	public string cle_acte {get;set;}
	public int code_grille {get;set;}
	public int prix {get;set;}

}

}
