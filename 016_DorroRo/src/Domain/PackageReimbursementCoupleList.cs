/*
 * Wraps a native list of PackageReimbursementCouple records. The constructor passes the exported
 * item, count and release functions to the base as delegates. GetInstance wraps each item pointer
 * in a new PackageReimbursementCouple without checking it for zero.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class PackageReimbursementCoupleList: AbstractDalverexList<PackageReimbursementCouple>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PackageReimbursementCoupleList_getItem(IntPtr list, Int32 index);
        [DllImport("dorroro.dll")]
        internal static extern Int32 PackageReimbursementCoupleList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void PackageReimbursementCoupleList_release(IntPtr list);

        internal PackageReimbursementCoupleList(IntPtr pointer) : base(pointer, PackageReimbursementCoupleList_getItem, PackageReimbursementCoupleList_getCount, PackageReimbursementCoupleList_release)
        {
        }

        internal override PackageReimbursementCouple GetInstance(IntPtr value)
        {
            return new PackageReimbursementCouple(value);
        }
    }
}
