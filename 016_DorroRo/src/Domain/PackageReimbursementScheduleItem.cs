/*
 * Wraps a native reimbursement schedule entry, and the native list of entries, through
 * dorroro.dll. Dates come back from native code as 64-bit second counts and pass through ToDate.
 * The refund base is read as a float, and the reference as a pointer that is either wrapped or
 * turned into null. The list class passes its native item, count and release functions to its base
 * and wraps each item pointer with GetInstance.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// One dated reimbursement entry for a package: its refund base and the period in which it applies.
    /// </summary>
    public class PackageReimbursementScheduleItem : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern void PackageReimbursementScheduleItem_release(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern Int64 PackageReimbursementScheduleItem_getEndDate(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PackageReimbursementScheduleItem_getReference(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern float PackageReimbursementScheduleItem_getRefundBase(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern Int64 PackageReimbursementScheduleItem_getStartDate(IntPtr instance);

        internal PackageReimbursementScheduleItem(IntPtr pointer) : base(pointer)
        {
        }

        ~PackageReimbursementScheduleItem()
        {
            if (_pointer != IntPtr.Zero)
            {
                PackageReimbursementScheduleItem_release(_pointer);
            }
        }

        /// <summary>
        /// Releases the native entry and zeroes the pointer, which the finalizer checks so that it
        /// does not release the entry again.
        /// </summary>
        public new void Dispose()
        {
            PackageReimbursementScheduleItem_release(this._pointer);
            this._pointer = IntPtr.Zero;
        }

        /// <summary>
        /// Each read calls native code again; nothing is cached on the managed side.
        /// </summary>
        public DateTime EndDate => ToDate(PackageReimbursementScheduleItem_getEndDate(_pointer));
        public DateTime StartDate => ToDate(PackageReimbursementScheduleItem_getStartDate(_pointer));
        public float RefundBase => PackageReimbursementScheduleItem_getRefundBase(_pointer);
        public Reference Reference
        {
            get
            {
                IntPtr pointer = PackageReimbursementScheduleItem_getReference(_pointer);
                return pointer != IntPtr.Zero ? new Reference(pointer) : null;
            }
        }

        /// <summary>
        /// Counts seconds from the Unix epoch as a UTC DateTime, so 86400 gives one day after the
        /// epoch. Zero stands for no date and gives default(DateTime), whose Kind is Unspecified
        /// rather than Utc.
        /// </summary>
        private static DateTime ToDate(Int64 seconds)
        {
            return seconds != 0 ? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds) : new DateTime();
        }
    }

    /// <summary>
    /// Class that represents a list of PackageReimbursementScheduleItem objects
    /// </summary>
    public class PackageReimbursementScheduleItemList : AbstractDalverexList<PackageReimbursementScheduleItem>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PackageReimbursementScheduleItemList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int PackageReimbursementScheduleItemList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void PackageReimbursementScheduleItemList_release(IntPtr list);

        internal PackageReimbursementScheduleItemList(IntPtr pointer) : base(pointer, PackageReimbursementScheduleItemList_getItem, PackageReimbursementScheduleItemList_getCount, PackageReimbursementScheduleItemList_release)
        {}

        internal override PackageReimbursementScheduleItem GetInstance(IntPtr value) => new PackageReimbursementScheduleItem(value);
    }
}
