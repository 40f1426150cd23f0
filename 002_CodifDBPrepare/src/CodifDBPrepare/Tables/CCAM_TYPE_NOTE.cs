/*
 * Maps CCAM_TYPE_NOTE rows: an integer type_note value and its label, under a separate
 * code_type_note key.
 */
using Bravizo.Kernel;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CodifDBPrepare.Tables{
[Table("CCAM_TYPE_NOTE")]
public class CCAM_TYPE_NOTE : DataEntity {
	[Key]
	public int code_type_note {get;set;}
	public int type_note {get;set;}
	public string libelle {get;set;}

}

}
