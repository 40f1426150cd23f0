/*
 * Maps cisp_primarycare rows: CISP code and caption, with Chapter and Component held as strings
 * rather than as the integer keys of cisp_chapter and cisp_component.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Bravizo.Kernel;
namespace CodifDBPrepare.Tables{
[Table("cisp_primarycare")]
public class cisp_primarycare : DataEntity {
[Key]
public int IdCISP {get;set;}
public string CISPCode {get;set;}
public string Caption {get;set;}
public string Chapter {get;set;}
public string Component {get;set;}
    public override string ToString()
    {
        return CISPCode + " "+Caption;
    }
}
}
