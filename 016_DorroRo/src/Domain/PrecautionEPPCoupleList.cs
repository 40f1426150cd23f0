/*
 * Typed list over a native collection of Epp couples. The base class receives the item lookup,
 * count and release exports, and GetInstance turns each raw item pointer into a
 * PrecautionEPPCouple.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain {	public class PrecautionEPPCoupleList : AbstractDalverexList<PrecautionEPPCouple> {
		[DllImport("dorroro.dll", EntryPoint="PrecautionEPPCoupleList_getItem")]
		internal static extern System.IntPtr PrecautionEPPCoupleList_getItem(System.IntPtr list,
			int index);
		[DllImport("dorroro.dll", EntryPoint="PrecautionEPPCoupleList_getCount")]
		internal static extern int PrecautionEPPCoupleList_getCount(System.IntPtr list);
		[DllImport("dorroro.dll", EntryPoint="PrecautionEPPCoupleList_release")]
		internal static extern void PrecautionEPPCoupleList_release(System.IntPtr list);
		internal PrecautionEPPCoupleList(System.IntPtr pointer) : base(pointer,
			new AbstractDalverexList<PrecautionEPPCouple>.GetItemDelegate(PrecautionEPPCoupleList_getItem),
			new AbstractDalverexList<PrecautionEPPCouple>.GetCountDelegate(PrecautionEPPCoupleList_getCount),
			new AbstractDalverexList<PrecautionEPPCouple>.ReleaseDelegate(PrecautionEPPCoupleList_release)) {}

		/// <summary>
		/// There is no zero check here, so a zero pointer yields a wrapper whose finalizer skips
		/// release.
		/// </summary>
		internal override PrecautionEPPCouple GetInstance(System.IntPtr value) {
			return new PrecautionEPPCouple(value);
		}
	}
}
