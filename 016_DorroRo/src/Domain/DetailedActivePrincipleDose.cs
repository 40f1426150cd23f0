/*
 * Wraps a native dose record made of a double value, a DoseUnit and a PosologyFrequency, and
 * provides a list type over such records. The value and the unit come back by value from
 * dorroro.dll on each read. The frequency is wrapped in a new PosologyFrequency, or is null when
 * the native pointer is zero. Release happens through Dispose, which also zeroes the pointer, or
 * through the finalizer when that pointer is still non-zero.
 */
using System;
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    /// <summary>
    /// @ingroup D_DOSE
    /// </summary>
    public class DetailedActivePrincipleDose: DalverexBean
    {

        //getFrequencyType
        [DllImport("dorroro.dll")]
        internal static extern IntPtr DetailedActivePrincipleDose_getFrequencyType(IntPtr instance);
        //getUnit
        [DllImport("dorroro.dll")]
        internal static extern DoseUnit DetailedActivePrincipleDose_getUnit(IntPtr instance);
        //getValue
        [DllImport("dorroro.dll")]
        internal static extern double DetailedActivePrincipleDose_getValue(IntPtr instance);

        //virtual destructor
        [DllImport("dorroro.dll")]
        internal static extern void DetailedActivePrincipleDose_release(IntPtr list);

        //*** Constructor
        internal DetailedActivePrincipleDose(IntPtr pointer) : base(pointer)
        {
        }
    
        //*** destructor
        ~DetailedActivePrincipleDose()
        {
            // A zero pointer here means Dispose already released the native object.
            if (this._pointer != IntPtr.Zero)
            {
                DetailedActivePrincipleDose_release(_pointer);
            }
        }

        public void Dispose()
        {
            DetailedActivePrincipleDose_release(this._pointer);
            this._pointer = IntPtr.Zero;
        }

        public PosologyFrequency FrequencyType
        {
            get
            {
                // Each read makes a fresh wrapper; a zero pointer means no frequency and yields
                // null.
                IntPtr p = DetailedActivePrincipleDose_getFrequencyType(this._pointer);
                if (p != IntPtr.Zero)
                {
                    return new PosologyFrequency(p);
                }
                return null;
            }
        }

        public DoseUnit Unit
        {
            get
            {
                // DoseUnit is returned by value, so there is no null case to handle here.
                return DetailedActivePrincipleDose_getUnit(this._pointer);
            }
        }

        public double Value
        {
            get
            {
                // A raw double from the native side; it is read together with Unit to know what
                // quantity it measures.
                return DetailedActivePrincipleDose_getValue(this._pointer);
            }
        }

    }

    /// <summary>
    /// @ingroup D_DOSE
    /// </summary>
    public class DetailedActivePrincipleDoseList : AbstractDalverexList<DetailedActivePrincipleDose>
    {
        //getItem
        [DllImport("dorroro.dll")]
        internal static extern IntPtr DetailedActivePrincipleDoseList_getItem(IntPtr list,int index);
        //getCount
        [DllImport("dorroro.dll")]
        internal static extern int DetailedActivePrincipleDoseList_getCount(IntPtr list);

        //virtual destructor
        [DllImport("dorroro.dll")]
        internal static extern void DetailedActivePrincipleDoseList_release(IntPtr list);

        //*** Constructor
        internal DetailedActivePrincipleDoseList(IntPtr pointer) : base(pointer, DetailedActivePrincipleDoseList_getItem, DetailedActivePrincipleDoseList_getCount, DetailedActivePrincipleDoseList_release)
        {
        }

        internal override DetailedActivePrincipleDose GetInstance(IntPtr value)
        {
            // Wraps one native item pointer from the list as a DetailedActivePrincipleDose.
            return new DetailedActivePrincipleDose(value);
        }
    } //*** DetailedActivePrincipleDoseList

}
