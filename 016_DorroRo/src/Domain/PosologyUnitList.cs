/*
 * Typed list over a native collection of units. The constructor hands the base class the three
 * list exports for item lookup, count and release, and GetInstance turns a raw item pointer into a
 * PosologyUnit wrapper.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain {	public class PosologyUnitList : AbstractDalverexList<PosologyUnit> {
		[DllImport("dorroro.dll", EntryPoint="PosologyUnitList_getItem")]
		internal static extern System.IntPtr PosologyUnitList_getItem(System.IntPtr list,
			int index);
		[DllImport("dorroro.dll", EntryPoint="PosologyUnitList_getCount")]
		internal static extern int PosologyUnitList_getCount(System.IntPtr list);
		[DllImport("dorroro.dll", EntryPoint="PosologyUnitList_release")]
		internal static extern void PosologyUnitList_release(System.IntPtr list);
		internal PosologyUnitList(System.IntPtr pointer) : base(pointer,
			new AbstractDalverexList<PosologyUnit>.GetItemDelegate(PosologyUnitList_getItem),
			new AbstractDalverexList<PosologyUnit>.GetCountDelegate(PosologyUnitList_getCount),
			new AbstractDalverexList<PosologyUnit>.ReleaseDelegate(PosologyUnitList_release)) {}

		/// <summary>
		/// There is no zero check here. A zero pointer yields a wrapper whose finalizer skips
		/// release.
		/// </summary>
		internal override PosologyUnit GetInstance(System.IntPtr value) {
			return new PosologyUnit(value);
		}
	}
}
