/*
 * Wraps a native record that ties a contra-indication and its ContraIndicationType to an Epp value
 * and a common-name group id, and provides a companion list type. The group id, Epp and type are
 * returned straight from dorroro.dll on each read. The contra-indication is returned as a new
 * wrapper, or as null when the native pointer is zero. Release happens through Dispose, which
 * zeroes the pointer, or through the finalizer when Dispose was never called. The list hands its
 * native getItem, getCount and release functions to AbstractDalverexList and wraps items through
 * GetInstance.
 */
using System;
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    /// <summary>
    /// @ingroup D_CONTRA_INDICATION
    /// </summary>
    public class ContraIndicationTypeEppTuple: DalverexBean
    {

        //getCommonNameGroupId
        [DllImport("dorroro.dll")]
        internal static extern int ContraIndicationTypeEppTuple_getCommonNameGroupId(IntPtr instance);
        //getContraIndication
        [DllImport("dorroro.dll")]
        internal static extern IntPtr ContraIndicationTypeEppTuple_getContraIndication(IntPtr instance);
        //getEpp
        [DllImport("dorroro.dll")]
        internal static extern Epp ContraIndicationTypeEppTuple_getEpp(IntPtr instance);
        //getType
        [DllImport("dorroro.dll")]
        internal static extern ContraIndicationType ContraIndicationTypeEppTuple_getType(IntPtr instance);

        //virtual destructor
        [DllImport("dorroro.dll")]
        internal static extern void ContraIndicationTypeEppTuple_release(IntPtr list);

        //*** Constructor
        internal ContraIndicationTypeEppTuple(IntPtr pointer) : base(pointer)
        {
        }
    
        //*** destructor
        ~ContraIndicationTypeEppTuple()
        {
            // Skipped after Dispose, which leaves the pointer at IntPtr.Zero.
            if (this._pointer != IntPtr.Zero)
            {
                ContraIndicationTypeEppTuple_release(_pointer);
            }
        }

        public void Dispose()
        {
            ContraIndicationTypeEppTuple_release(this._pointer);
            this._pointer = IntPtr.Zero;
        }

        public int CommonNameGroupId
        {
            get
            {
                // The id is an int read directly from the native object each time; no value is
                // treated as missing here.
                return ContraIndicationTypeEppTuple_getCommonNameGroupId(this._pointer);
            }
        }

        public ContraIndication ContraIndication
        {
            get
            {
                // A zero pointer from the native side means no contra-indication and is returned
                // as null.
                IntPtr p = ContraIndicationTypeEppTuple_getContraIndication(this._pointer);
                if (p != IntPtr.Zero)
                {
                    return new ContraIndication(p);
                }
                return null;
            }
        }

        public Epp Epp
        {
            get
            {
                // Epp is returned by value from the native call rather than as a pointer to wrap,
                // so there is no null case.
                return ContraIndicationTypeEppTuple_getEpp(this._pointer);
            }
        }

        public ContraIndicationType Type
        {
            get
            {
                // The type is also returned by value, so it is read fresh from the native side on
                // every access.
                return ContraIndicationTypeEppTuple_getType(this._pointer);
            }
        }

    }

    /// <summary>
    /// @ingroup D_CONTRA_INDICATION
    /// @ingroup L_CONTRA_INDICATION
    /// </summary>
    public class ContraIndicationTypeEppTupleList : AbstractDalverexList<ContraIndicationTypeEppTuple>
    {
        //getItem
        [DllImport("dorroro.dll")]
        internal static extern IntPtr ContraIndicationTypeEppTupleList_getItem(IntPtr list,int index);
        //getCount
        [DllImport("dorroro.dll")]
        internal static extern int ContraIndicationTypeEppTupleList_getCount(IntPtr list);

        //virtual destructor
        [DllImport("dorroro.dll")]
        internal static extern void ContraIndicationTypeEppTupleList_release(IntPtr list);

        //*** Constructor
        internal ContraIndicationTypeEppTupleList(IntPtr pointer) : base(pointer, ContraIndicationTypeEppTupleList_getItem, ContraIndicationTypeEppTupleList_getCount, ContraIndicationTypeEppTupleList_release)
        {
        }

        internal override ContraIndicationTypeEppTuple GetInstance(IntPtr value)
        {
            // Wraps one native item pointer as a ContraIndicationTypeEppTuple, with no zero check
            // on the pointer.
            return new ContraIndicationTypeEppTuple(value);
        }
    } //*** ContraIndicationTypeEppTupleList

}
