/*
 * Wraps a native dose object, held by pointer, and reads its numeric value and numerator unit
 * through calls into dorroro.dll. DoseList exposes native lists of these objects through the
 * shared list base. The native object is released by Dispose, or by the finalizer when Dispose
 * never zeroed the pointer.
 */
using System.Runtime.InteropServices;
using System;

namespace DorroRo.Domain
{
    public class Dose : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Dose_getUnitNumerator(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern double Dose_getValue(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void Dose_release(IntPtr list);

        internal Dose(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// Runs on the finalizer thread and releases the native object only while the pointer is
        /// still non-zero, so it skips the release once Dispose has run.
        /// </summary>
        ~Dose()
        {
            if (_pointer != IntPtr.Zero)
            {
                Dose_release(_pointer);
            }
        }

        public void Dispose()
        {
            Dose_release(_pointer);
            // Zeroing the pointer here is what makes the finalizer skip its own release call for
            // this object.
            _pointer = IntPtr.Zero;
        }

        public Domain.PosologyUnit UnitNumerator
        {
            get
            {

                var __returnValue = Dose_getUnitNumerator(_pointer);
                // A zero pointer from native code becomes null. Otherwise each read wraps the
                // pointer in a new PosologyUnit, so two reads give two distinct wrapper objects.
                if (__returnValue == IntPtr.Zero)
                    return null;
                return new Domain.PosologyUnit(__returnValue);
            }
        }

        public Double Value
        {
            get
            {

                var __returnValue = Dose_getValue(_pointer);
                return __returnValue;
            }
        }

    }
}

namespace DorroRo.Domain
{
    public class DoseList : AbstractDalverexList<Dose>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr DoseList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll")]
        internal static extern Int32 DoseList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void DoseList_release(IntPtr list);

        internal DoseList(IntPtr pointer) : base(pointer, DoseList_getItem, DoseList_getCount, DoseList_release)
        {

        }

        /// <summary>
        /// Receives one native item pointer at a time and wraps it as a Dose.
        /// </summary>
        internal override Dose GetInstance(IntPtr value)
        {
            return new Dose(value);
        }
    }
}
