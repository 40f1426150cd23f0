/*
 * Exposes one dated entry of a native LPPR reimbursement schedule: a reference, a start date and
 * three float amounts. All of them are read through dorroro.dll on each access, with nothing
 * cached. The start date arrives as Unix seconds and is turned into a UTC DateTime. Dispose frees
 * the native entry and zeroes the pointer, which the finalizer checks before releasing.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Class that represents a LPPR reimbursement schedule item.
    /// </summary>
    public class LpprReimbursementScheduleItem : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr LpprReimbursementScheduleItem_getReference(IntPtr instance);

        /// <summary>
        /// These amounts are declared float, so the native exports must return 32-bit floats,
        /// unlike the double-returning Lppr getters of the same names.
        /// </summary>
        [DllImport("dorroro.dll")]
        internal static extern float LpprReimbursementScheduleItem_getRefundBase(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern float LpprReimbursementScheduleItem_getSalePriceLimit(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern long LpprReimbursementScheduleItem_getStartDate(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern float LpprReimbursementScheduleItem_getTransferPrice(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void LpprReimbursementScheduleItem_release(IntPtr list);

        internal LpprReimbursementScheduleItem(IntPtr pointer) : base(pointer)
        {}

        ~LpprReimbursementScheduleItem()
        {
            if (_pointer != IntPtr.Zero)
            {
                LpprReimbursementScheduleItem_release(_pointer);
            }
        }

        /// <summary> Free resources </summary>
        public void Dispose()
        {
            LpprReimbursementScheduleItem_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public Reference Reference
        {
            get
            {
                IntPtr value = LpprReimbursementScheduleItem_getReference(_pointer);
                // Null on a zero pointer; otherwise a new Reference wrapper.
                return value != IntPtr.Zero ? new Reference(value) : null;
            }
        }

        public float RefundBase
        {
            get { return LpprReimbursementScheduleItem_getRefundBase(_pointer); }
        }

        public float SalePriceLimit
        {
            get { return LpprReimbursementScheduleItem_getSalePriceLimit(_pointer); }
        }

        public DateTime StartDate
        {
            get
            {
                long value = LpprReimbursementScheduleItem_getStartDate(_pointer);
                // Zero means no start date and yields default(DateTime); any other value counts
                // seconds from the 1970 UTC epoch, so 60 gives one minute past it.
                return value != 0 ? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc) + TimeSpan.FromSeconds(value) : new DateTime();
            }
        }

        public float TransferPrice
        {
            get { return LpprReimbursementScheduleItem_getTransferPrice(_pointer); }
        }
    }
}
