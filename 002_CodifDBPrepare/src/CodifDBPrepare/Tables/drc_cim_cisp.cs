/*
 * Maps drc_cim_cisp rows. For one ref_rc_id, a row holds two CIM code and label pairs and one CISP
 * code and label, all as strings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Bravizo.Kernel;

namespace CodifDBPrepare.Tables {
[Table("drc_cim_cisp")]
public class drc_cim_cisp : DataEntity {
		[Key]
		public int ref_lrccim_seq { get;set;}
		public int ref_rc_id { get;set;}
		public string code_cim_1{ get;set;}
		public string lib_cim_1{ get;set;}
		public string code_cim_2{ get;set;}
		public string lib_cim_2{ get;set;}
		public string code_cisp{ get;set;}
		public string lib_cisp{ get;set;}
}
}
