/*
 * Wraps a native record that joins a contra-indication, a Cim10 code and a ContraIndicationType,
 * and provides a list type over such records, all backed by dorroro.dll. Each property read calls
 * the native side with the held pointer. For object fields, a non-zero result is wrapped in a new
 * managed object and a zero result gives null. Native memory is released either by an explicit
 * Dispose, which also zeroes the pointer, or by the finalizer if the pointer is still non-zero.
 * The list class passes its native item, count and release entry points to its base and builds one
 * tuple wrapper per item pointer.
 */
using System;
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class ContraIndicationTypeCim10Tuple: DalverexBean
    {

        //getCim10
        [DllImport("dorroro.dll")]
        internal static extern IntPtr ContraIndicationTypeCim10Tuple_getCim10(IntPtr instance);
        //getContraIndication
        [DllImport("dorroro.dll")]
        internal static extern IntPtr ContraIndicationTypeCim10Tuple_getContraIndication(IntPtr instance);
        //getType
        [DllImport("dorroro.dll")]
        internal static extern ContraIndicationType ContraIndicationTypeCim10Tuple_getType(IntPtr instance);

        //virtual destructor
        [DllImport("dorroro.dll")]
        internal static extern void ContraIndicationTypeCim10Tuple_release(IntPtr list);

        //*** Constructor
        internal ContraIndicationTypeCim10Tuple(IntPtr pointer) : base(pointer)
        {
        }
    
        //*** destructor
        ~ContraIndicationTypeCim10Tuple()
        {
            // Dispose leaves the pointer at IntPtr.Zero, so after an explicit Dispose the
            // finalizer skips the native release.
            if (this._pointer != IntPtr.Zero)
            {
                ContraIndicationTypeCim10Tuple_release(_pointer);
            }
        }

        public void Dispose()
        {
            ContraIndicationTypeCim10Tuple_release(this._pointer);
            this._pointer = IntPtr.Zero;
        }

        public Cim10 Cim10
        {
            get
            {
                // Each read asks the native side again and makes a fresh Cim10 wrapper; a zero
                // pointer yields null rather than a wrapper around nothing.
                IntPtr p = ContraIndicationTypeCim10Tuple_getCim10(this._pointer);
                if (p != IntPtr.Zero)
                {
                    return new Cim10(p);
                }
                return null;
            }
        }

        public ContraIndication ContraIndication
        {
            get
            {
                // A zero pointer means the record has no contra-indication, and the getter returns
                // null instead of a wrapper.
                IntPtr p = ContraIndicationTypeCim10Tuple_getContraIndication(this._pointer);
                if (p != IntPtr.Zero)
                {
                    return new ContraIndication(p);
                }
                return null;
            }
        }

        public ContraIndicationType Type
        {
            get
            {
                // The type comes back by value from the native call, so there is no null case and
                // no wrapping.
                return ContraIndicationTypeCim10Tuple_getType(this._pointer);
            }
        }

    }

    public class ContraIndicationTypeCim10TupleList : AbstractDalverexList<ContraIndicationTypeCim10Tuple>
    {
        //getItem
        [DllImport("dorroro.dll")]
        internal static extern IntPtr ContraIndicationTypeCim10TupleList_getItem(IntPtr list,int index);
        //getCount
        [DllImport("dorroro.dll")]
        internal static extern int ContraIndicationTypeCim10TupleList_getCount(IntPtr list);

        //virtual destructor
        [DllImport("dorroro.dll")]
        internal static extern void ContraIndicationTypeCim10TupleList_release(IntPtr list);

        //*** Constructor
        internal ContraIndicationTypeCim10TupleList(IntPtr pointer) : base(pointer, ContraIndicationTypeCim10TupleList_getItem, ContraIndicationTypeCim10TupleList_getCount, ContraIndicationTypeCim10TupleList_release)
        {
        }

        internal override ContraIndicationTypeCim10Tuple GetInstance(IntPtr value)
        {
            // Wraps the native item pointer as given, with no zero check, in a new tuple wrapper.
            return new ContraIndicationTypeCim10Tuple(value);
        }
    } //*** ContraIndicationTypeCim10TupleList

}
