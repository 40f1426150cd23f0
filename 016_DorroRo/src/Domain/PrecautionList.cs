/*
 * Typed list over a native collection of precautions. The base class receives the item, count and
 * release exports, and GetInstance wraps each raw item pointer in a Precaution.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain {	public class PrecautionList : AbstractDalverexList<Precaution> {
		[DllImport("dorroro.dll", EntryPoint="PrecautionList_getItem")]
		internal static extern System.IntPtr PrecautionList_getItem(System.IntPtr list,
			int index);
		[DllImport("dorroro.dll", EntryPoint="PrecautionList_getCount")]
		internal static extern int PrecautionList_getCount(System.IntPtr list);
		[DllImport("dorroro.dll", EntryPoint="PrecautionList_release")]
		internal static extern void PrecautionList_release(System.IntPtr list);
		internal PrecautionList(System.IntPtr pointer) : base(pointer,
			new AbstractDalverexList<Precaution>.GetItemDelegate(PrecautionList_getItem),
			new AbstractDalverexList<Precaution>.GetCountDelegate(PrecautionList_getCount),
			new AbstractDalverexList<Precaution>.ReleaseDelegate(PrecautionList_release)) {}

		/// <summary>
		/// There is no zero check, so a zero pointer gives a Precaution whose finalizer skips
		/// release.
		/// </summary>
		internal override Precaution GetInstance(System.IntPtr value) {
			return new Precaution(value);
		}
	}
}
