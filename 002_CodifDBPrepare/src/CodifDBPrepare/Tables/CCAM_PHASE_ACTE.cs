/*
 * Maps CCAM_PHASE_ACTE rows, one per act, activity and phase. Each row carries tooth count, age
 * bounds, session count, work-unit and domain coefficients, a payment code and a cabinet charge.
 */
using Bravizo.Kernel;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace CodifDBPrepare.Tables{
[Table("CCAM_PHASE_ACTE")]
public class CCAM_PHASE_ACTE : DataEntity {
	[Key]
	public int code_phase_acte {get;set;}
	public string cle_acte {get;set;}
	public string activite {get;set;}
	public string phase {get;set;}
	public int nbdents {get;set;}
	public int agemini {get;set;}
	public int agemaxi {get;set;}
	public string icr {get;set;}
	public string classant {get;set;}
	public int nbseances {get;set;}
	/// <summary>
	/// uniteoeuvre is the only decimal column. Every other numeric property in this class is an
	/// int, so it holds whole numbers only.
	/// </summary>
	public decimal uniteoeuvre {get;set;}
	public int coeffuoeuvre {get;set;}
	public string codepaiement {get;set;}
	public int coeffdom1 {get;set;}
	public int coeffdom2 {get;set;}
	public int coeffdom3 {get;set;}
	public int coeffdom4 {get;set;}
	public int chargescab {get;set;}

}

}
