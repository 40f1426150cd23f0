/*
 * Wraps a native dose-range object by pointer and exposes its bounds through getters into
 * dorroro.dll: three double values (minimum, maximum and maximum absolute) and five PosologyUnit
 * references for numerators and frequency units. DoseRangeList gives access to native lists of
 * these ranges. Each getter makes one native call per read with no caching, so repeated reads
 * repeat the call and, for units, yield new wrapper objects. The native object is released through
 * Dispose or, if the pointer is still non-zero, through the finalizer.
 */
using System.Runtime.InteropServices;
using System;

namespace DorroRo.Domain
{
    public class DoseRange : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr DoseRange_getMaxAbsoluteDoseFrequencyUnit(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr DoseRange_getMaxAbsoluteNumerator(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern double DoseRange_getMaxAbsoluteValue(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr DoseRange_getMaxDoseFrequencyUnit(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern double DoseRange_getMaxValue(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr DoseRange_getMinDoseFrequencyUnit(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern double DoseRange_getMinValue(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern IntPtr DoseRange_getUnitNumerator(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void DoseRange_release(IntPtr list);

        internal DoseRange(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// The zero check lets the finalizer skip release once Dispose has handed the pointer back.
        /// </summary>
        ~DoseRange()
        {
            if (_pointer != IntPtr.Zero)
            {
                DoseRange_release(_pointer);
            }
        }

        public void Dispose()
        {
            DoseRange_release(_pointer);
            // Zeroing the pointer after release is what tells the finalizer not to release it
            // again.
            _pointer = IntPtr.Zero;
        }

        public Domain.PosologyUnit MaxAbsoluteDoseFrequencyUnit
        {
            get
            {

                // All five unit getters follow this pattern: IntPtr.Zero returns null, and any
                // other pointer is wrapped in a fresh PosologyUnit. Callers therefore null-check
                // each unit separately, since one may be null while another is set.
                var __returnValue = DoseRange_getMaxAbsoluteDoseFrequencyUnit(_pointer);
                if (__returnValue == IntPtr.Zero)
                    return null;
                return new Domain.PosologyUnit(__returnValue);
            }
        }

        public Domain.PosologyUnit MaxAbsoluteNumerator
        {
            get
            {

                var __returnValue = DoseRange_getMaxAbsoluteNumerator(_pointer);
                if (__returnValue == IntPtr.Zero)
                    return null;
                return new Domain.PosologyUnit(__returnValue);
            }
        }

        public Double MaxAbsoluteValue
        {
            get
            {

                // The wrapper reads this value in its own native call. It is linked to
                // MaxAbsoluteNumerator and MaxAbsoluteDoseFrequencyUnit by name only and is never
                // combined with them here.
                var __returnValue = DoseRange_getMaxAbsoluteValue(_pointer);
                return __returnValue;
            }
        }

        public Domain.PosologyUnit MaxDoseFrequencyUnit
        {
            get
            {

                var __returnValue = DoseRange_getMaxDoseFrequencyUnit(_pointer);
                if (__returnValue == IntPtr.Zero)
                    return null;
                return new Domain.PosologyUnit(__returnValue);
            }
        }

        public Double MaxValue
        {
            get
            {

                // Returned as native code gives it. No ordering between MinValue and MaxValue is
                // enforced in this wrapper.
                var __returnValue = DoseRange_getMaxValue(_pointer);
                return __returnValue;
            }
        }

        public Domain.PosologyUnit MinDoseFrequencyUnit
        {
            get
            {

                var __returnValue = DoseRange_getMinDoseFrequencyUnit(_pointer);
                if (__returnValue == IntPtr.Zero)
                    return null;
                return new Domain.PosologyUnit(__returnValue);
            }
        }

        public Double MinValue
        {
            get
            {

                var __returnValue = DoseRange_getMinValue(_pointer);
                return __returnValue;
            }
        }

        /// <summary>
        /// Read independently of MaxAbsoluteNumerator. The two come from separate native calls and
        /// may point at different units.
        /// </summary>
        public Domain.PosologyUnit UnitNumerator
        {
            get
            {

                var __returnValue = DoseRange_getUnitNumerator(_pointer);
                if (__returnValue == IntPtr.Zero)
                    return null;
                return new Domain.PosologyUnit(__returnValue);
            }
        }

    }
}

namespace DorroRo.Domain
{
    public class DoseRangeList : AbstractDalverexList<DoseRange>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr DoseRangeList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll")]
        internal static extern Int32 DoseRangeList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void DoseRangeList_release(IntPtr list);

        /// <summary>
        /// Supplies the base with the native item, count and release functions for dose range
        /// lists.
        /// </summary>
        internal DoseRangeList(IntPtr pointer) : base(pointer, DoseRangeList_getItem, DoseRangeList_getCount, DoseRangeList_release)
        {

        }

        /// <summary>
        /// Turns one native item pointer into a DoseRange wrapper.
        /// </summary>
        internal override DoseRange GetInstance(IntPtr value)
        {
            return new DoseRange(value);
        }
    }
}
