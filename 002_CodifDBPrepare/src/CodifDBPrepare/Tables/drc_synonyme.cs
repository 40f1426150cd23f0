/*
 * Maps drc_synonyme rows: a label lib attached to a ref_rc_id, with no ToString override.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Bravizo.Kernel;

namespace CodifDBPrepare.Tables {
[Table("drc_synonyme")]
public class drc_synonyme : DataEntity {
		[Key]
		public int syn_id { get;set;}
		public int ref_rc_id { get;set;}
		public string lib{ get;set;}

}
}
