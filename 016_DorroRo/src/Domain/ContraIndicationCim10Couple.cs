/*
 * Exposes a native record that ties a Cim10, a ContraIndication and a Product together with a
 * ContraIndicationType, and a native list of such records. The three object properties ask
 * dorroro.dll for a pointer on every read and wrap it in a new object, or return null when the
 * pointer is zero, while Type is marshalled straight from the native return. Dispose releases the
 * handle and zeroes it so the finalizer skips it. The list type feeds its native item, count and
 * release functions to the base list.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class ContraIndicationCim10Couple : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationCim10Couple_getCim10")]
        internal static extern IntPtr ContraIndicationCim10Couple_getCim10(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationCim10Couple_getContraIndication")]
        internal static extern IntPtr ContraIndicationCim10Couple_getContraIndication(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationCim10Couple_getProduct")]
        internal static extern IntPtr ContraIndicationCim10Couple_getProduct(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationCim10Couple_getType")]
        internal static extern ContraIndicationType ContraIndicationCim10Couple_getType(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationCim10Couple_release")]
        internal static extern void ContraIndicationCim10Couple_release(IntPtr list);

        internal ContraIndicationCim10Couple(IntPtr pointer) : base(pointer) { }

        /// <summary>
        /// Frees the native record only if Dispose has not already cleared the handle.
        /// </summary>
        ~ContraIndicationCim10Couple()
        {
            if (_pointer != IntPtr.Zero) {
                ContraIndicationCim10Couple_release(_pointer);
            }
        }

        public void Dispose()
        {
            ContraIndicationCim10Couple_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public Cim10 Cim10 {
            // Two reads give two distinct Cim10 objects built over whatever pointers the native
            // side returns, so they are never the same reference.
            get { var p = ContraIndicationCim10Couple_getCim10(_pointer); return p != IntPtr.Zero ? new Cim10(p) : null; }
        }

        public ContraIndication ContraIndication {
            get { var p = ContraIndicationCim10Couple_getContraIndication(_pointer); return p != IntPtr.Zero ? new ContraIndication(p) : null; }
        }

        public Product Product {
            get { var p = ContraIndicationCim10Couple_getProduct(_pointer); return p != IntPtr.Zero ? new Product(p) : null; }
        }

        public ContraIndicationType Type {
            // There is no zero check here, because the native return value is taken directly as a
            // ContraIndicationType.
            get { return ContraIndicationCim10Couple_getType(_pointer); }
        }

    }

    public class ContraIndicationCim10CoupleList : AbstractDalverexList<ContraIndicationCim10Couple>
    {
        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationCim10CoupleList_getItem")]
        internal static extern IntPtr ContraIndicationCim10CoupleList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationCim10CoupleList_getCount")]
        internal static extern int ContraIndicationCim10CoupleList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationCim10CoupleList_release")]
        internal static extern void ContraIndicationCim10CoupleList_release(IntPtr list);

        internal ContraIndicationCim10CoupleList(IntPtr pointer) : base(pointer, ContraIndicationCim10CoupleList_getItem, ContraIndicationCim10CoupleList_getCount, ContraIndicationCim10CoupleList_release) { }

        /// <summary>
        /// Called with each item pointer that the base list fetches.
        /// </summary>
        internal override ContraIndicationCim10Couple GetInstance(IntPtr value)
        {
            return new ContraIndicationCim10Couple(value);
        }
    }
}
