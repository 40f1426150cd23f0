/*
 * Maps CCAM_NOTES_ARBORESCENCE rows: a note tied to an integer code_menu rather than to an act,
 * classed by type_note.
 */
using Bravizo.Kernel;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CodifDBPrepare.Tables{
[Table("CCAM_NOTES_ARBORESCENCE")]
public class CCAM_NOTES_ARBORESCENCE : DataEntity {
	[Key]
	public int code_note_arb {get;set;}
	public int code_menu {get;set;}
	public int type_note {get;set;}
	public string note {get;set;}

}

}
