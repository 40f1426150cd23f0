/*
 * Wraps a native record that ties a pack to its price schedule and reimbursement schedule. Pack
 * returns null on a zero pointer. The two schedule properties always build a new list wrapper,
 * whatever their getter returns. Dispose releases the record and zeroes _pointer, which keeps the
 * finalizer from releasing it again.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class PackageReimbursementCouple : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern void PackageReimbursementCouple_release(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr PackageReimbursementCouple_getPack(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PackageReimbursementCouple_getPriceScheduleItemList(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr PackageReimbursementCouple_getReimbursementScheduleItemList(IntPtr instance);

        internal PackageReimbursementCouple(IntPtr pointer) : base(pointer)
        {
        }

        ~PackageReimbursementCouple()
        {
            if (_pointer != IntPtr.Zero)
            {
                PackageReimbursementCouple_release(_pointer);
            }
        }

        public new void Dispose()
        {
            PackageReimbursementCouple_release(this._pointer);
            this._pointer = IntPtr.Zero;
        }
        public Pack Pack
        {
            get
            {
                IntPtr pointer = PackageReimbursementCouple_getPack(_pointer);

                if (pointer != IntPtr.Zero)
                {
                    // This Pack releases its own pointer through its finalizer, separately from
                    // this couple.
                    return new Pack(pointer);
                }
                else
                {
                    return null;
                }
            }

        }
        public PackagePriceScheduleItemList PriceScheduleItemList
        {
            get
            {
                // No zero check is made here. A zero pointer still produces a list wrapper, and
                // each read creates another one.
                return new PackagePriceScheduleItemList(PackageReimbursementCouple_getPriceScheduleItemList(_pointer));
            }

        }
        public PackageReimbursementScheduleItemList ReimbursementScheduleItemList
        {
            get
            {
                return new PackageReimbursementScheduleItemList(PackageReimbursementCouple_getReimbursementScheduleItemList(_pointer));
            }

        }
    }
}
