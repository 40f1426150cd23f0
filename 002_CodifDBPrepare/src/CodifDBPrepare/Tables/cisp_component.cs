/*
 * Maps cisp_component rows: an integer key and a Component string. ToString returns that string
 * unchanged, so a null Component gives null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Bravizo.Kernel;
namespace CodifDBPrepare.Tables{
[Table("cisp_component")]
public class cisp_component : DataEntity {
[Key]
public int IdComponent {get;set;}
public string Component {get;set;}
    public override string ToString()
    {
        return Component;
    }
}
}
