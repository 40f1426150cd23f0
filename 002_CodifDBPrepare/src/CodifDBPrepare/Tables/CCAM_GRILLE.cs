/*
 * Maps CCAM_GRILLE rows: an integer code_grille key and its label. CCAM_PRIX also carries a
 * code_grille int.
 */
using Bravizo.Kernel;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CodifDBPrepare.Tables{
[Table("CCAM_GRILLE")]
public class CCAM_GRILLE : DataEntity {
	[Key]
	public int code_grille {get;set;}
	public string libelle {get;set;}

}

}
