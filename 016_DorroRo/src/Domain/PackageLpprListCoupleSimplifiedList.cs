/*
 * Wraps a native list whose items are PackageLpprListCoupleSimplified records. The constructor
 * passes the exported functions for getting an item by index, reading the count and releasing the
 * list to the base as delegates. GetInstance wraps a single item pointer in a
 * PackageLpprListCoupleSimplified, whose finalizer later releases it.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class PackageLpprListCoupleSimplifiedList: AbstractDalverexList<PackageLpprListCoupleSimplified>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PackageLpprListCoupleSimplifiedList_getItem(IntPtr list, Int32 index);
        [DllImport("dorroro.dll")]
        internal static extern Int32 PackageLpprListCoupleSimplifiedList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void PackageLpprListCoupleSimplifiedList_release(IntPtr list);

        internal PackageLpprListCoupleSimplifiedList(IntPtr pointer) : base(pointer, PackageLpprListCoupleSimplifiedList_getItem, PackageLpprListCoupleSimplifiedList_getCount, PackageLpprListCoupleSimplifiedList_release)
        {
        }

        internal override PackageLpprListCoupleSimplified GetInstance(IntPtr value)
        {
            return new PackageLpprListCoupleSimplified(value);
        }
    }
}
