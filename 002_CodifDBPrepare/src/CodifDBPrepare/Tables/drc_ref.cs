/*
 * Maps drc_ref rows. Its ref_rc_id key has the same int type as the ref_rc_id carried by
 * drc_definition, drc_synonyme and drc_cim_cisp.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Bravizo.Kernel;

namespace CodifDBPrepare.Tables {
[Table("drc_ref")]
public class drc_ref : DataEntity {
		[Key]
		public int ref_rc_id { get;set;}
		public string lib_rc{ get;set;}
    public override string ToString()
    {
        return lib_rc;
    }
}
}
