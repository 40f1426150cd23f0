/*
 * Typed list over a native collection of Epp pairs. The pair-list exports for item lookup, count
 * and release go to the base class, and GetInstance wraps each item pointer in a
 * PrecautionEppPair.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain {	public class PrecautionEppPairList : AbstractDalverexList<PrecautionEppPair> {
		[DllImport("dorroro.dll", EntryPoint="PrecautionEppPairList_getItem")]
		internal static extern System.IntPtr PrecautionEppPairList_getItem(System.IntPtr list,
			int index);
		[DllImport("dorroro.dll", EntryPoint="PrecautionEppPairList_getCount")]
		internal static extern int PrecautionEppPairList_getCount(System.IntPtr list);
		[DllImport("dorroro.dll", EntryPoint="PrecautionEppPairList_release")]
		internal static extern void PrecautionEppPairList_release(System.IntPtr list);
		internal PrecautionEppPairList(System.IntPtr pointer) : base(pointer,
			new AbstractDalverexList<PrecautionEppPair>.GetItemDelegate(PrecautionEppPairList_getItem),
			new AbstractDalverexList<PrecautionEppPair>.GetCountDelegate(PrecautionEppPairList_getCount),
			new AbstractDalverexList<PrecautionEppPair>.ReleaseDelegate(PrecautionEppPairList_release)) {}

		/// <summary>
		/// The pointer is wrapped as given, so a zero value produces a wrapper whose finalizer
		/// skips release.
		/// </summary>
		internal override PrecautionEppPair GetInstance(System.IntPtr value) {
			return new PrecautionEppPair(value);
		}
	}
}
