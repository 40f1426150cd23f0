/*
 * Wraps a native record that gives a number of doses as a double, together with its PosologyUnit
 * and PosologyFrequency, and provides a list type over such records. Unlike the active-principle
 * dose wrapper, the unit here is a native object wrapped as PosologyUnit. So both Unit and
 * FrequencyType can return null when the native side returns a zero pointer. Dispose releases the
 * object and zeroes the pointer, and the finalizer releases it only if the pointer is still
 * non-zero.
 */
using System;
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    /// <summary>
    /// @ingroup D_DOSE
    /// </summary>
    public class DetailedNumberOfDose: DalverexBean
    {

        //getFrequencyType
        [DllImport("dorroro.dll")]
        internal static extern IntPtr DetailedNumberOfDose_getFrequencyType(IntPtr instance);
        //getUnit
        [DllImport("dorroro.dll")]
        internal static extern IntPtr DetailedNumberOfDose_getUnit(IntPtr instance);
        //getValue
        [DllImport("dorroro.dll")]
        internal static extern double DetailedNumberOfDose_getValue(IntPtr instance);

        //virtual destructor
        [DllImport("dorroro.dll")]
        internal static extern void DetailedNumberOfDose_release(IntPtr list);

        //*** Constructor
        internal DetailedNumberOfDose(IntPtr pointer) : base(pointer)
        {
        }
    
        //*** destructor
        ~DetailedNumberOfDose()
        {
            // Skipped once Dispose has set the pointer to IntPtr.Zero.
            if (this._pointer != IntPtr.Zero)
            {
                DetailedNumberOfDose_release(_pointer);
            }
        }

        public void Dispose()
        {
            DetailedNumberOfDose_release(this._pointer);
            this._pointer = IntPtr.Zero;
        }

        public PosologyFrequency FrequencyType
        {
            get
            {
                // A zero pointer yields null; otherwise each read builds a new PosologyFrequency.
                IntPtr p = DetailedNumberOfDose_getFrequencyType(this._pointer);
                if (p != IntPtr.Zero)
                {
                    return new PosologyFrequency(p);
                }
                return null;
            }
        }

        public PosologyUnit Unit
        {
            get
            {
                // The unit is a pointer here, not a value, so it needs the same zero check and
                // wrapping as the frequency.
                IntPtr p = DetailedNumberOfDose_getUnit(this._pointer);
                if (p != IntPtr.Zero)
                {
                    return new PosologyUnit(p);
                }
                return null;
            }
        }

        public double Value
        {
            get
            {
                // A double straight from the native object, read fresh on every access.
                return DetailedNumberOfDose_getValue(this._pointer);
            }
        }

    }

    /// <summary>
    /// @ingroup D_DOSE
    /// </summary>
    public class DetailedNumberOfDoseList : AbstractDalverexList<DetailedNumberOfDose>
    {
        //getItem
        [DllImport("dorroro.dll")]
        internal static extern IntPtr DetailedNumberOfDoseList_getItem(IntPtr list,int index);
        //getCount
        [DllImport("dorroro.dll")]
        internal static extern int DetailedNumberOfDoseList_getCount(IntPtr list);

        //virtual destructor
        [DllImport("dorroro.dll")]
        internal static extern void DetailedNumberOfDoseList_release(IntPtr list);

        //*** Constructor
        internal DetailedNumberOfDoseList(IntPtr pointer) : base(pointer, DetailedNumberOfDoseList_getItem, DetailedNumberOfDoseList_getCount, DetailedNumberOfDoseList_release)
        {
        }

        internal override DetailedNumberOfDose GetInstance(IntPtr value)
        {
            // Wraps one native item pointer as a DetailedNumberOfDose.
            return new DetailedNumberOfDose(value);
        }
    } //*** DetailedNumberOfDoseList

}
