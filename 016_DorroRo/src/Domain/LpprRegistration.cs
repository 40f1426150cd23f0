/*
 * Links a native LPPR registration to its expiry and registration-date records, each fetched from
 * dorroro.dll and wrapped on read. The registration itself is freed by Dispose, which zeroes the
 * pointer, or by the finalizer if the pointer is still set.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Class that represents a LPPR Registration.
    /// </summary>
    public class LpprRegistration : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr LpprRegistration_getLpprExpiryDate(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr LpprRegistration_getLpprRegistrationDate(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void LpprRegistration_release(IntPtr list);

        internal LpprRegistration(IntPtr pointer) : base(pointer)
        {}

        ~LpprRegistration()
        {
            if (_pointer != IntPtr.Zero)
            {
                LpprRegistration_release(_pointer);
            }
        }

        /// <summary> Free resources </summary>
        public void Dispose()
        {
            LpprRegistration_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public LpprExpiryDate LpprExpiryDate
        {
            get
            {
                IntPtr value = LpprRegistration_getLpprExpiryDate(_pointer);
                // Zero yields null; otherwise a new LpprExpiryDate takes the pointer, and its own
                // finalizer or Dispose releases it.
                return value != IntPtr.Zero ? new LpprExpiryDate(value) : null;
            }
        }

        public LpprRegistrationDate LpprRegistrationDate
        {
            get
            {
                IntPtr value = LpprRegistration_getLpprRegistrationDate(_pointer);
                // Follows the same rule as LpprExpiryDate: null on zero, and a fresh
                // LpprRegistrationDate wrapper on every read.
                return value != IntPtr.Zero ? new LpprRegistrationDate(value) : null;
            }
        }
    }
}
