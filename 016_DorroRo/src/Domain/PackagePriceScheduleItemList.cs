/*
 * Wraps a native list of package price-schedule entries. The base receives the exported item,
 * count and release functions as delegates. GetInstance turns one item pointer into a
 * PackagePriceScheduleItem with no zero check.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class PackagePriceScheduleItemList: AbstractDalverexList<PackagePriceScheduleItem>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PackagePriceScheduleItemList_getItem(IntPtr list, Int32 index);
        [DllImport("dorroro.dll")]
        internal static extern Int32 PackagePriceScheduleItemList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void PackagePriceScheduleItemList_release(IntPtr list);

        internal PackagePriceScheduleItemList(IntPtr pointer) : base(pointer, PackagePriceScheduleItemList_getItem, PackagePriceScheduleItemList_getCount, PackagePriceScheduleItemList_release)
        {
        }

        internal override PackagePriceScheduleItem GetInstance(IntPtr value)
        {
            return new PackagePriceScheduleItem(value);
        }
    }
}
