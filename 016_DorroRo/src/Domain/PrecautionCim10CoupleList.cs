/*
 * Typed list over a native collection of Cim10 couples. Item lookup, count and release are the
 * three exports handed to the base class, and GetInstance wraps each raw item pointer in a
 * PrecautionCim10Couple.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain {	public class PrecautionCim10CoupleList : AbstractDalverexList<PrecautionCim10Couple> {
		[DllImport("dorroro.dll", EntryPoint="PrecautionCim10CoupleList_getItem")]
		internal static extern System.IntPtr PrecautionCim10CoupleList_getItem(System.IntPtr list,
			int index);
		[DllImport("dorroro.dll", EntryPoint="PrecautionCim10CoupleList_getCount")]
		internal static extern int PrecautionCim10CoupleList_getCount(System.IntPtr list);
		[DllImport("dorroro.dll", EntryPoint="PrecautionCim10CoupleList_release")]
		internal static extern void PrecautionCim10CoupleList_release(System.IntPtr list);
		internal PrecautionCim10CoupleList(System.IntPtr pointer) : base(pointer,
			new AbstractDalverexList<PrecautionCim10Couple>.GetItemDelegate(PrecautionCim10CoupleList_getItem),
			new AbstractDalverexList<PrecautionCim10Couple>.GetCountDelegate(PrecautionCim10CoupleList_getCount),
			new AbstractDalverexList<PrecautionCim10Couple>.ReleaseDelegate(PrecautionCim10CoupleList_release)) {}

		/// <summary>
		/// The item pointer is wrapped as given. A zero value produces a wrapper whose finalizer
		/// skips release, rather than null.
		/// </summary>
		internal override PrecautionCim10Couple GetInstance(System.IntPtr value) {
			return new PrecautionCim10Couple(value);
		}
	}
}
