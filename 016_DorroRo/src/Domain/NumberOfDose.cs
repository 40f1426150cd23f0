/*
 * Wraps a native dose-count record. Type and Value are read directly from native getters. Unit
 * builds a new PosologyUnit wrapper on every read, or returns null when there is none. Dispose
 * releases the handle and sets it to zero, so the finalizer does not release it again.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class NumberOfDose : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern PosologyFrequencyType NumberOfDose_getType(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr NumberOfDose_getUnit(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern double NumberOfDose_getValue(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void NumberOfDose_release(IntPtr list);

        internal NumberOfDose(IntPtr pointer) : base(pointer)
        {
        }

        ~NumberOfDose()
        {
            if (_pointer != IntPtr.Zero)
            {
                NumberOfDose_release(_pointer);
            }
        }

        public void Dispose()
        {
            NumberOfDose_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public PosologyFrequencyType Type
        {
            get { return NumberOfDose_getType(_pointer); }
        }
        public PosologyUnit Unit
        {
            get 
            {
                // A zero handle means no unit is attached, so the getter returns null instead of
                // wrapping an empty pointer. Any other handle gets a new PosologyUnit on each
                // read.
                IntPtr instance = NumberOfDose_getUnit(_pointer);
                if (instance != IntPtr.Zero)
                {
                    return new PosologyUnit(instance);
                }
                return null;
            }
        }
        public double Value
        {
            get { return NumberOfDose_getValue(_pointer); }
        }
    }
}
