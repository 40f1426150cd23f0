/*
 * Wraps a native posology duration made of a DurationType and an int value, plus a list wrapper.
 * Both getters call dorroro.dll on every read. The native object is released by Dispose, which
 * zeroes the pointer, or by the finalizer while the pointer is still non-zero.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class PosologyDuration : DalverexBean
    {
        
    /// <summary>
    /// The native result is marshalled straight into the DurationType enum, so the numeric codes on
    /// both sides must line up.
    /// </summary>
    [DllImport("dorroro.dll")]
    internal static extern DurationType PosologyDuration_getType(IntPtr instance);
    [DllImport("dorroro.dll")]
    internal static extern int PosologyDuration_getValue(IntPtr instance);

              /// <summary>
		/// Specific Release Method
		/// </summary>   
            [DllImport("dorroro.dll")]
    internal static extern void PosologyDuration_release(IntPtr list);

        internal PosologyDuration(IntPtr pointer) : base(pointer) {}

        ~PosologyDuration()
        {
            if (_pointer != IntPtr.Zero)
            {
                PosologyDuration_release(_pointer);
            }
        }

        public void Dispose()
        {
            PosologyDuration_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public DurationType Type
        {
            get { return PosologyDuration_getType(_pointer); }
        }

        /// <summary>
        /// An int, unlike PosologicDuration.Value, which is a double, so no fractional amount can
        /// come through here.
        /// </summary>
        public int Value
        {
            get { return PosologyDuration_getValue(_pointer); }
        }

    }
    public class PosologyDurationList : AbstractDalverexList<PosologyDuration>
    {

        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologyDurationList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int PosologyDurationList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void PosologyDurationList_release(IntPtr list);

        internal PosologyDurationList(IntPtr pointer) : base(pointer, PosologyDurationList_getItem, PosologyDurationList_getCount, PosologyDurationList_release)
        {
        }

        /// <summary>
        /// Creates a fresh wrapper for each item pointer.
        /// </summary>
        internal override PosologyDuration GetInstance(IntPtr value)
        {
            return new PosologyDuration(value);
        }
    }
}
