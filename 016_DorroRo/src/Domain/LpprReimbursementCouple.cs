/*
 * Pairs a native LPPR record with its registration and its reimbursement schedule, each fetched
 * from dorroro.dll on read and wrapped in a new managed object. The couple is released by Dispose,
 * which zeroes the pointer, or by the finalizer while the pointer is non-zero.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Class that represents a LPPR reimbursement couple.
    /// </summary>
    public class LpprReimbursementCouple : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr LpprReimbursementCouple_getLppr(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr LpprReimbursementCouple_getLpprRegistration(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr LpprReimbursementCouple_getLpprReimbursementScheduleItemList(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void LpprReimbursementCouple_release(IntPtr list);

        internal LpprReimbursementCouple(IntPtr pointer) : base(pointer)
        {}

        ~LpprReimbursementCouple()
        {
            if (_pointer != IntPtr.Zero)
            {
                LpprReimbursementCouple_release(_pointer);
            }
        }

        /// <summary> Free resources </summary>
        public void Dispose()
        {
            LpprReimbursementCouple_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public Lppr Lppr
        {
            get
            {
                IntPtr value = LpprReimbursementCouple_getLppr(_pointer);
                // Zero gives null; otherwise a new Lppr takes ownership and releases the pointer
                // in its own finalizer or Dispose.
                return value != IntPtr.Zero ? new Lppr(value) : null;
            }
        }

        public LpprRegistration LpprRegistration
        {
            get
            {
                IntPtr value = LpprReimbursementCouple_getLpprRegistration(_pointer);
                return value != IntPtr.Zero ? new LpprRegistration(value) : null;
            }
        }

        public LpprReimbursementScheduleItemList LpprReimbursementScheduleItemList
        {
            // Unlike the other two getters, this one has no zero check, so it always returns a new
            // list wrapper, whatever pointer the native call gives.
            get { return new LpprReimbursementScheduleItemList(LpprReimbursementCouple_getLpprReimbursementScheduleItemList(_pointer)); }
        }
    }
}
