/*
 * Maps CCAM_NOTES rows: a free-text note attached to an act's cle_acte and classed by an integer
 * type_note.
 */
using Bravizo.Kernel;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CodifDBPrepare.Tables{
[Table("CCAM_NOTES")]
public class CCAM_NOTES : DataEntity {
	[Key]
	public int code_note {get;set;}
	public string cle_acte {get;set;}
	public int type_note {get;set;}
	public string note {get;set;}

}

}
