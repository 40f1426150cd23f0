/*
 * Maps CCAM_ARBORESCENCE rows: an integer key, code_menu, code_pere, rang and a label.
 */
using Bravizo.Kernel;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CodifDBPrepare.Tables{
[Table("CCAM_ARBORESCENCE")]
public class CCAM_ARBORESCENCE : DataEntity {
	[Key]
	public int code_arborescence {get;set;}
	public int code_menu {get;set;}
	public int code_pere {get;set;}
	public int rang {get;set;}
	public string libelle {get;set;}
    public override string ToString()
    {
        // rang is turned into text, so rang 3 with libelle "L" shows as "3 - L".
        return rang.ToString()+" - "+libelle;
    }

}

}
