/*
 * Typed list over a native collection of Cim10 pairs. The constructor passes the pair-list exports
 * for item lookup, count and release to the base class, and GetInstance wraps raw item pointers.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain {	public class PrecautionCim10PairList : AbstractDalverexList<PrecautionCim10Pair> {
		[DllImport("dorroro.dll", EntryPoint="PrecautionCim10PairList_getItem")]
		internal static extern System.IntPtr PrecautionCim10PairList_getItem(System.IntPtr list,
			int index);
		[DllImport("dorroro.dll", EntryPoint="PrecautionCim10PairList_getCount")]
		internal static extern int PrecautionCim10PairList_getCount(System.IntPtr list);
		[DllImport("dorroro.dll", EntryPoint="PrecautionCim10PairList_release")]
		internal static extern void PrecautionCim10PairList_release(System.IntPtr list);
		internal PrecautionCim10PairList(System.IntPtr pointer) : base(pointer,
			new AbstractDalverexList<PrecautionCim10Pair>.GetItemDelegate(PrecautionCim10PairList_getItem),
			new AbstractDalverexList<PrecautionCim10Pair>.GetCountDelegate(PrecautionCim10PairList_getCount),
			new AbstractDalverexList<PrecautionCim10Pair>.ReleaseDelegate(PrecautionCim10PairList_release)) {}

		/// <summary>
		/// The pointer is wrapped without a zero check. A zero value gives a wrapper whose
		/// finalizer skips release.
		/// </summary>
		internal override PrecautionCim10Pair GetInstance(System.IntPtr value) {
			return new PrecautionCim10Pair(value);
		}
	}
}
