/*
 * Wraps a native LPPR registration-date record with a reference and a start date, each read
 * through dorroro.dll on every access. Dispose frees the record and zeroes the pointer so the
 * finalizer does not free it again.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Class that represents a LPPR Registration date.
    /// </summary>
    public class LpprRegistrationDate : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr LpprRegistrationDate_getReference(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern long LpprRegistrationDate_getStartDate(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void LpprRegistrationDate_release(IntPtr list);

        internal LpprRegistrationDate(IntPtr pointer) : base(pointer)
        {}

        ~LpprRegistrationDate()
        {
            // Skipped once Dispose has set the pointer to zero.
            if (_pointer != IntPtr.Zero)
            {
                LpprRegistrationDate_release(_pointer);
            }
        }

        /// <summary> Free resources </summary>
        public void Dispose()
        {
            LpprRegistrationDate_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public Reference Reference
        {
            get
            {
                IntPtr value = LpprRegistrationDate_getReference(_pointer);
                // A zero pointer gives null; any other pointer gives a new Reference wrapper.
                return value != IntPtr.Zero ? new Reference(value) : null;
            }
        }

        public DateTime StartDate
        {
            get
            {
                long value = LpprRegistrationDate_getStartDate(_pointer);
                // Takes Unix seconds and returns a UTC DateTime: 0 becomes default(DateTime), 1
                // January of year 1, and 31536000 becomes 365 days after the epoch.
                return value != 0 ? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc) + TimeSpan.FromSeconds(value) : new DateTime();
            }
        }
    }
}
