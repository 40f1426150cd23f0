/*
 * Wraps a native posologic duration, which is a double value with a unit, and a list of such
 * durations. Every property getter calls into dorroro.dll with the held pointer, so values are
 * read live and never cached. The native object is released either by Dispose or by the finalizer.
 * Dispose zeroes the pointer, so a later finalizer run skips the release.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class PosologicDuration : DalverexBean
    {
        
    [DllImport("dorroro.dll")]
    internal static extern IntPtr PosologicDuration_getUnit(IntPtr instance);
    [DllImport("dorroro.dll")]
    internal static extern double PosologicDuration_getValue(IntPtr instance);

              /// <summary>
		/// Specific Release Method
		/// </summary>   
            [DllImport("dorroro.dll")]
    internal static extern void PosologicDuration_release(IntPtr list);

        internal PosologicDuration(IntPtr pointer) : base(pointer) {}

        ~PosologicDuration()
        {
            // A zero pointer here means Dispose has already released the object, so the object is
            // not released a second time.
            if (_pointer != IntPtr.Zero)
            {
                PosologicDuration_release(_pointer);
            }
        }

        public void Dispose()
        {
            PosologicDuration_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public PosologyUnit Unit
        {
            get
            {
                IntPtr pointer = PosologicDuration_getUnit(_pointer);
                // A zero pointer from the native call maps to null. Any other pointer produces a
                // fresh PosologyUnit on each read.
                return pointer == IntPtr.Zero ? null : new PosologyUnit(pointer);
            }
        }

        public double Value
        {
            get { return PosologicDuration_getValue(_pointer); }
        }

    }
    public class PosologicDurationList : AbstractDalverexList<PosologicDuration>
    {

        [DllImport("dorroro.dll")]
        internal static extern IntPtr PosologicDurationList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int PosologicDurationList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void PosologicDurationList_release(IntPtr list);

        internal PosologicDurationList(IntPtr pointer) : base(pointer, PosologicDurationList_getItem, PosologicDurationList_getCount, PosologicDurationList_release)
        {
        }

        internal override PosologicDuration GetInstance(IntPtr value)
        {
            return new PosologicDuration(value);
        }
    }
}
