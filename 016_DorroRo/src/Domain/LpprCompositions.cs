/*
 * Wraps a native LPPR composition entry, giving access to its LPPR record and a count, both read
 * from dorroro.dll on every property read. Dispose releases the native entry and clears the
 * pointer so the finalizer's check skips a second release.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Class that represents a LPPR compositions.
    /// </summary>
    public class LpprCompositions : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr LpprCompositions_getLppr(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int LpprCompositions_getNbLppr(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void LpprCompositions_release(IntPtr list);

        internal LpprCompositions(IntPtr pointer) : base(pointer)
        {}

        ~LpprCompositions()
        {
            if (_pointer != IntPtr.Zero)
            {
                LpprCompositions_release(_pointer);
            }
        }

        /// <summary> Free resources </summary>
        public void Dispose()
        {
            LpprCompositions_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public Lppr Lppr
        {
            get
            {
                IntPtr value = LpprCompositions_getLppr(_pointer);
                // A non-zero pointer is wrapped in a new Lppr, whose own finalizer or Dispose
                // releases it; zero yields null.
                return value != IntPtr.Zero ? new Lppr(value) : null;
            }
        }

        public int NbLppr
        {
            get { return LpprCompositions_getNbLppr(_pointer); }
        }
    }
}
