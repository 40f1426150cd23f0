/*
 * Exposes a native record linking a ContraIndication to a Product with a ContraIndicationType, and
 * a native list of such records, which ContraIndicationService returns from its product searches.
 * The two object properties fetch a pointer on every read and wrap it in a new object, returning
 * null for a zero pointer. Type comes back from the native call as a ContraIndicationType. Dispose
 * releases the handle and sets it to zero, and the finalizer releases only a nonzero handle, so
 * the two do not both free it.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class ContraIndicationProductCouple : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationProductCouple_getContraIndication")]
        internal static extern IntPtr ContraIndicationProductCouple_getContraIndication(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationProductCouple_getProduct")]
        internal static extern IntPtr ContraIndicationProductCouple_getProduct(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationProductCouple_getType")]
        internal static extern ContraIndicationType ContraIndicationProductCouple_getType(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationProductCouple_release")]
        internal static extern void ContraIndicationProductCouple_release(IntPtr list);

        internal ContraIndicationProductCouple(IntPtr pointer) : base(pointer) { }

        /// <summary>
        /// Releases the record at collection unless Dispose already cleared the handle.
        /// </summary>
        ~ContraIndicationProductCouple()
        {
            if (_pointer != IntPtr.Zero) {
                ContraIndicationProductCouple_release(_pointer);
            }
        }

        public void Dispose()
        {
            ContraIndicationProductCouple_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public ContraIndication ContraIndication {
            // A fresh ContraIndication wraps the pointer on each read; nothing is cached on this
            // object.
            get { var p = ContraIndicationProductCouple_getContraIndication(_pointer); return p != IntPtr.Zero ? new ContraIndication(p) : null; }
        }

        public Product Product {
            get { var p = ContraIndicationProductCouple_getProduct(_pointer); return p != IntPtr.Zero ? new Product(p) : null; }
        }

        public ContraIndicationType Type {
            get { return ContraIndicationProductCouple_getType(_pointer); }
        }

    }

    public class ContraIndicationProductCoupleList : AbstractDalverexList<ContraIndicationProductCouple>
    {
        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationProductCoupleList_getItem")]
        internal static extern IntPtr ContraIndicationProductCoupleList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationProductCoupleList_getCount")]
        internal static extern int ContraIndicationProductCoupleList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationProductCoupleList_release")]
        internal static extern void ContraIndicationProductCoupleList_release(IntPtr list);

        /// <summary>
        /// The base list receives the native item, count and release functions for this list
        /// handle.
        /// </summary>
        internal ContraIndicationProductCoupleList(IntPtr pointer) : base(pointer, ContraIndicationProductCoupleList_getItem, ContraIndicationProductCoupleList_getCount, ContraIndicationProductCoupleList_release) { }

        internal override ContraIndicationProductCouple GetInstance(IntPtr value)
        {
            // Wraps each fetched item pointer.
            return new ContraIndicationProductCouple(value);
        }
    }
}
