/*
 * Maps drc_definition rows: one label per def_id, tied to a ref_rc_id and an rc_version, with an
 * integer ordre. ToString returns lib alone.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Bravizo.Kernel;

namespace CodifDBPrepare.Tables {
[Table("drc_definition")]
public class drc_definition : DataEntity {
		[Key]
		public int def_id { get;set;}
		public int ref_rc_id { get;set;}
		public int rc_version { get;set;}
		public int ordre { get;set;}
		public string lib{ get;set;}
    public override string ToString()
    {
        return lib;
    }
}
}
