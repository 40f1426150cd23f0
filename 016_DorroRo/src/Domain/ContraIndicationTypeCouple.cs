/*
 * Wraps a native pairing of a contra-indication with a ContraIndicationType and provides a list
 * type over such pairs, all backed by dorroro.dll. The object holds one native pointer. The
 * contra-indication getter wraps a non-zero result or returns null, while the type comes back by
 * value. Dispose releases the native object and zeroes the pointer, and the finalizer releases it
 * only while the pointer is still non-zero.
 */
using System;
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class ContraIndicationTypeCouple: DalverexBean
    {

        //getContraIndication
        [DllImport("dorroro.dll")]
        internal static extern IntPtr ContraIndicationTypeCouple_getContraIndication(IntPtr instance);
        //getType
        [DllImport("dorroro.dll")]
        internal static extern ContraIndicationType ContraIndicationTypeCouple_getType(IntPtr instance);

        //virtual destructor
        [DllImport("dorroro.dll")]
        internal static extern void ContraIndicationTypeCouple_release(IntPtr list);

        //*** Constructor
        internal ContraIndicationTypeCouple(IntPtr pointer) : base(pointer)
        {
        }
    
        //*** destructor
        ~ContraIndicationTypeCouple()
        {
            // A zero pointer here means Dispose already ran, so the release is not repeated.
            if (this._pointer != IntPtr.Zero)
            {
                ContraIndicationTypeCouple_release(_pointer);
            }
        }

        public void Dispose()
        {
            ContraIndicationTypeCouple_release(this._pointer);
            this._pointer = IntPtr.Zero;
        }

        public ContraIndication ContraIndication
        {
            get
            {
                // Called on every read, so each access gives a new ContraIndication wrapper, or
                // null when the native pointer is zero.
                IntPtr p = ContraIndicationTypeCouple_getContraIndication(this._pointer);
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
                // Returned by value straight from the native call, with no null case.
                return ContraIndicationTypeCouple_getType(this._pointer);
            }
        }

    }

    public class ContraIndicationTypeCoupleList : AbstractDalverexList<ContraIndicationTypeCouple>
    {
        //getItem
        [DllImport("dorroro.dll")]
        internal static extern IntPtr ContraIndicationTypeCoupleList_getItem(IntPtr list,int index);
        //getCount
        [DllImport("dorroro.dll")]
        internal static extern int ContraIndicationTypeCoupleList_getCount(IntPtr list);

        //virtual destructor
        [DllImport("dorroro.dll")]
        internal static extern void ContraIndicationTypeCoupleList_release(IntPtr list);

        //*** Constructor
        internal ContraIndicationTypeCoupleList(IntPtr pointer) : base(pointer, ContraIndicationTypeCoupleList_getItem, ContraIndicationTypeCoupleList_getCount, ContraIndicationTypeCoupleList_release)
        {
        }

        internal override ContraIndicationTypeCouple GetInstance(IntPtr value)
        {
            // Wraps one native item pointer from the list as a ContraIndicationTypeCouple, with
            // the same Dispose and finalizer rules as any other instance.
            return new ContraIndicationTypeCouple(value);
        }
    } //*** ContraIndicationTypeCoupleList

}
