/*
 * Wraps a native range that has a lower and an upper NumberOfDose bound. On every read, Max and
 * Min each ask the native library for their bound's handle and wrap it in a new NumberOfDose, or
 * return null when the handle is zero. Callers must therefore handle a range with one or both
 * bounds missing.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class NumberOfDoseRange : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr NumberOfDoseRange_getMax(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr NumberOfDoseRange_getMin(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void NumberOfDoseRange_release(IntPtr list);

        internal NumberOfDoseRange(IntPtr pointer) : base(pointer)
        {
        }

        ~NumberOfDoseRange()
        {
            if (_pointer != IntPtr.Zero)
            {
                NumberOfDoseRange_release(_pointer);
            }
        }

        public void Dispose()
        {
            NumberOfDoseRange_release(_pointer);
            // After the release the handle is set to zero, and the finalizer checks for zero, so a
            // disposed range is not released twice.
            _pointer = IntPtr.Zero;
        }

        public NumberOfDose Max
        {
            get 
            {
                // A zero handle from the native getter means the range has no upper bound, and
                // null is returned.
                IntPtr instance = NumberOfDoseRange_getMax(_pointer);
                if (instance != IntPtr.Zero)
                {
                    return new NumberOfDose(instance);
                }
                return null;
            }
        }
        public NumberOfDose Min
        {
            get 
            {
                IntPtr instance = NumberOfDoseRange_getMin(_pointer);
                if (instance != IntPtr.Zero)
                {
                    return new NumberOfDose(instance);
                }
                return null;
            }
        }
    }
}
