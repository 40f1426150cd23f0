/*
 * Wraps a native LPPR expiry record holding an end date and a reference. The date is converted
 * from Unix seconds and the reference pointer is wrapped. Dispose frees the native record and
 * zeroes the pointer, which the finalizer checks before releasing.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Class that represents a LPPR Expiry date.
    /// </summary>
    public class LpprExpiryDate : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern long LpprExpiryDate_getEndDate(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr LpprExpiryDate_getReference(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void LpprExpiryDate_release(IntPtr list);

        internal LpprExpiryDate(IntPtr pointer) : base(pointer)
        {}

        ~LpprExpiryDate()
        {
            if (_pointer != IntPtr.Zero)
            {
                LpprExpiryDate_release(_pointer);
            }
        }

        /// <summary> Free resources </summary>
        public void Dispose()
        {
            LpprExpiryDate_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public DateTime EndDate
        {
            get
            {
                long value = LpprExpiryDate_getEndDate(_pointer);
                // Zero means no end date and yields default(DateTime); otherwise the seconds are
                // added to the UTC epoch, so 3600 gives one hour after it.
                return value != 0 ? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc) + TimeSpan.FromSeconds(value) : new DateTime();
            }
        }

        public Reference Reference
        {
            get
            {
                IntPtr value = LpprExpiryDate_getReference(_pointer);
                // Null when the native getter returns zero.
                return value != IntPtr.Zero ? new Reference(value) : null;
            }
        }
    }
}
