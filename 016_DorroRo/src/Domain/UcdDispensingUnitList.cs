/*
 * Adapts a native list of dispensing units to AbstractDalverexList. It hands its dorroro.dll item,
 * count and release functions over as delegates and wraps each item pointer in a
 * UcdDispensingUnit.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class UcdDispensingUnitList : AbstractDalverexList<UcdDispensingUnit>
    {
        [DllImport("dorroro.dll")]
		internal static extern IntPtr UcdDispensingUnitList_getItem (IntPtr list, int index);

        [DllImport("dorroro.dll")]
		internal static extern int UcdDispensingUnitList_getCount (IntPtr list);

        [DllImport("dorroro.dll")]
		internal static extern void UcdDispensingUnitList_release (IntPtr list);

        internal UcdDispensingUnitList(IntPtr pointer) : base(
        pointer,
        new GetItemDelegate(UcdDispensingUnitList_getItem),
        new GetCountDelegate(UcdDispensingUnitList_getCount),
        new ReleaseDelegate(UcdDispensingUnitList_release)) {}

        /// <summary>
        /// Creates a new wrapper per call with no zero check on the pointer.
        /// </summary>
        internal override UcdDispensingUnit GetInstance(IntPtr value) {
            return new UcdDispensingUnit(value);
        }        
    }
}
