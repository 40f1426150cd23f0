/*
 * Wraps a native list of PackageLpprCouple records. The exported item, count and release functions
 * are passed to the base as delegates. GetInstance wraps one item pointer in a PackageLpprCouple
 * without checking it for zero.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class PackageLpprCoupleList: AbstractDalverexList<PackageLpprCouple>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PackageLpprCoupleList_getItem(IntPtr list, Int32 index);
        [DllImport("dorroro.dll")]
        internal static extern Int32 PackageLpprCoupleList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void PackageLpprCoupleList_release(IntPtr list);

        internal PackageLpprCoupleList(IntPtr pointer) : base(pointer, PackageLpprCoupleList_getItem, PackageLpprCoupleList_getCount, PackageLpprCoupleList_release)
        {
        }

        internal override PackageLpprCouple GetInstance(IntPtr value)
        {
            return new PackageLpprCouple(value);
        }
    }
}
