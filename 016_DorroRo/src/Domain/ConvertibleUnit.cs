/*
 * Wraps a native unit entry that pairs a PosologyUnit with a ConversionRate, a rank, a list of
 * type strings and a reference flag, and provides a list type over such entries. Every property
 * calls dorroro.dll with the stored pointer. Object results become new wrappers, with null for
 * zero pointers, except TypeList, which is wrapped without a check. The reference flag arrives as
 * a char and is mapped to bool. Native memory is released by Dispose, which zeroes the pointer, or
 * by the finalizer while the pointer is still set.
 */
using System;
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class ConvertibleUnit: DalverexBean
    {

        //getRank
        [DllImport("dorroro.dll")]
        internal static extern int ConvertibleUnit_getRank(IntPtr instance);
        //getRate
        [DllImport("dorroro.dll")]
        internal static extern IntPtr ConvertibleUnit_getRate(IntPtr instance);
        //getTypeList
        [DllImport("dorroro.dll")]
        internal static extern IntPtr ConvertibleUnit_getTypeList(IntPtr instance);
        //getUnit
        [DllImport("dorroro.dll")]
        internal static extern IntPtr ConvertibleUnit_getUnit(IntPtr instance);
        //isReference
        [DllImport("dorroro.dll")]
        internal static extern char ConvertibleUnit_isReference(IntPtr instance);

        //virtual destructor
        [DllImport("dorroro.dll")]
        internal static extern void ConvertibleUnit_release(IntPtr list);

        //*** Constructor
        internal ConvertibleUnit(IntPtr pointer) : base(pointer)
        {
        }
    
        //*** destructor
        ~ConvertibleUnit()
        {
            // Zero after Dispose, so the release only runs here when Dispose was not called.
            if (this._pointer != IntPtr.Zero)
            {
                ConvertibleUnit_release(_pointer);
            }
        }

        public void Dispose()
        {
            ConvertibleUnit_release(this._pointer);
            this._pointer = IntPtr.Zero;
        }

        public int Rank
        {
            get
            {
                // The rank is passed through as the native int, with no range check here.
                return ConvertibleUnit_getRank(this._pointer);
            }
        }

        public ConversionRate Rate
        {
            get
            {
                // A zero pointer means no rate and returns null; otherwise each read makes a new
                // ConversionRate wrapper.
                IntPtr p = ConvertibleUnit_getRate(this._pointer);
                if (p != IntPtr.Zero)
                {
                    return new ConversionRate(p);
                }
                return null;
            }
        }

        public StringList TypeList
        {
            get
            {
                // Unlike the other object getters, this one has no zero check. A StringList is
                // always returned, built from whatever pointer the native call gives.
                return new StringList(ConvertibleUnit_getTypeList(this._pointer));
            }
        }

        public PosologyUnit Unit
        {
            get
            {
                // Null when the native side returns a zero pointer; otherwise a fresh PosologyUnit
                // for each read.
                IntPtr p = ConvertibleUnit_getUnit(this._pointer);
                if (p != IntPtr.Zero)
                {
                    return new PosologyUnit(p);
                }
                return null;
            }
        }

        public bool Reference
        {
            get
            {
                // Only '\0' maps to false. Any other returned value, such as 1, reads as true.
                return ConvertibleUnit_isReference(this._pointer) == '\0' ? false:true;
            }
        }

    }

    public class ConvertibleUnitList : AbstractDalverexList<ConvertibleUnit>
    {
        //getItem
        [DllImport("dorroro.dll")]
        internal static extern IntPtr ConvertibleUnitList_getItem(IntPtr list,int index);
        //getCount
        [DllImport("dorroro.dll")]
        internal static extern int ConvertibleUnitList_getCount(IntPtr list);

        //virtual destructor
        [DllImport("dorroro.dll")]
        internal static extern void ConvertibleUnitList_release(IntPtr list);

        //*** Constructor
        internal ConvertibleUnitList(IntPtr pointer) : base(pointer, ConvertibleUnitList_getItem, ConvertibleUnitList_getCount, ConvertibleUnitList_release)
        {
        }

        internal override ConvertibleUnit GetInstance(IntPtr value)
        {
            // Wraps each native item pointer as a ConvertibleUnit.
            return new ConvertibleUnit(value);
        }
    } //*** ConvertibleUnitList

}
