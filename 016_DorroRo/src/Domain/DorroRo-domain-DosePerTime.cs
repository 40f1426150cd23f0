/*
 * Wraps a native dose-per-time object by pointer and reads its minimum value, maximum value and
 * frequency unit from dorroro.dll. DosePerTimeList gives access to native lists of these objects.
 * The native object is released in Dispose, which also zeroes the pointer, or in the finalizer
 * while the pointer is still non-zero.
 */
using System.Runtime.InteropServices;
using System;

namespace DorroRo.Domain
{
    public class DosePerTime : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr DosePerTime_getFrequencyUnit(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern double DosePerTime_getMaxValue(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern double DosePerTime_getMinValue(IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void DosePerTime_release(IntPtr list);

        internal DosePerTime(IntPtr pointer) : base(pointer)
        {
        }

        /// <summary>
        /// Releases the native object only when Dispose has not already zeroed the pointer.
        /// </summary>
        ~DosePerTime()
        {
            if (_pointer != IntPtr.Zero)
            {
                DosePerTime_release(_pointer);
            }
        }

        public void Dispose()
        {
            DosePerTime_release(_pointer);
            // After this, the finalizer finds a zero pointer and makes no second release call.
            _pointer = IntPtr.Zero;
        }

        public Domain.PosologyUnit FrequencyUnit
        {
            get
            {

                var __returnValue = DosePerTime_getFrequencyUnit(_pointer);
                // IntPtr.Zero comes back as null, so callers must null-check FrequencyUnit. Any
                // other pointer is wrapped in a new PosologyUnit on every read.
                if (__returnValue == IntPtr.Zero)
                    return null;
                return new Domain.PosologyUnit(__returnValue);
            }
        }

        public Double MaxValue
        {
            get
            {

                // The double passes through unchanged from native code. Nothing here ties it to
                // MinValue or checks that MinValue does not exceed it.
                var __returnValue = DosePerTime_getMaxValue(_pointer);
                return __returnValue;
            }
        }

        public Double MinValue
        {
            get
            {

                var __returnValue = DosePerTime_getMinValue(_pointer);
                return __returnValue;
            }
        }

    }
}

namespace DorroRo.Domain
{
    public class DosePerTimeList : AbstractDalverexList<DosePerTime>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr DosePerTimeList_getItem(IntPtr list, Int32 index);

        [DllImport("dorroro.dll")]
        internal static extern Int32 DosePerTimeList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void DosePerTimeList_release(IntPtr list);

        /// <summary>
        /// Hands the base list the three native list functions for item, count and release.
        /// GetInstance below turns each item pointer into a DosePerTime.
        /// </summary>
        internal DosePerTimeList(IntPtr pointer) : base(pointer, DosePerTimeList_getItem, DosePerTimeList_getCount, DosePerTimeList_release)
        {

        }

        internal override DosePerTime GetInstance(IntPtr value)
        {
            return new DosePerTime(value);
        }
    }
}
