/*
 * Exposes a native record that pairs a ContraIndication and a Product with an Epp and a
 * ContraIndicationType, and a native list of such records. ContraIndication and Product are read
 * as pointers and wrapped in new objects, or null for a zero pointer, while Epp and Type are
 * marshalled directly from the native return with no null check. Dispose releases the handle and
 * zeroes it, and the finalizer releases only nonzero handles, so the release is not repeated. The
 * list passes its native item, count and release functions to the base list.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class ContraIndicationEPPCouple : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationEPPCouple_getContraIndication")]
        internal static extern IntPtr ContraIndicationEPPCouple_getContraIndication(IntPtr instance);

        /// <summary>
        /// Unlike the other getters, this one declares Epp itself as the return type rather than
        /// IntPtr, so the marshaller produces the value from the native return.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationEPPCouple_getEpp")]
        internal static extern Epp ContraIndicationEPPCouple_getEpp(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationEPPCouple_getProduct")]
        internal static extern IntPtr ContraIndicationEPPCouple_getProduct(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationEPPCouple_getType")]
        internal static extern ContraIndicationType ContraIndicationEPPCouple_getType(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationEPPCouple_release")]
        internal static extern void ContraIndicationEPPCouple_release(IntPtr list);

        internal ContraIndicationEPPCouple(IntPtr pointer) : base(pointer) { }

        /// <summary>
        /// Releases only a handle that Dispose has not already zeroed.
        /// </summary>
        ~ContraIndicationEPPCouple()
        {
            if (_pointer != IntPtr.Zero) {
                ContraIndicationEPPCouple_release(_pointer);
            }
        }

        public void Dispose()
        {
            ContraIndicationEPPCouple_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public ContraIndication ContraIndication {
            get { var p = ContraIndicationEPPCouple_getContraIndication(_pointer); return p != IntPtr.Zero ? new ContraIndication(p) : null; }
        }

        public Epp Epp {
            get { return ContraIndicationEPPCouple_getEpp(_pointer); }
        }

        public Product Product {
            // Each read asks for the pointer again and makes a new Product, or returns null for a
            // zero pointer.
            get { var p = ContraIndicationEPPCouple_getProduct(_pointer); return p != IntPtr.Zero ? new Product(p) : null; }
        }

        public ContraIndicationType Type {
            get { return ContraIndicationEPPCouple_getType(_pointer); }
        }

    }

    public class ContraIndicationEPPCoupleList : AbstractDalverexList<ContraIndicationEPPCouple>
    {
        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationEPPCoupleList_getItem")]
        internal static extern IntPtr ContraIndicationEPPCoupleList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationEPPCoupleList_getCount")]
        internal static extern int ContraIndicationEPPCoupleList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "ContraIndicationEPPCoupleList_release")]
        internal static extern void ContraIndicationEPPCoupleList_release(IntPtr list);

        internal ContraIndicationEPPCoupleList(IntPtr pointer) : base(pointer, ContraIndicationEPPCoupleList_getItem, ContraIndicationEPPCoupleList_getCount, ContraIndicationEPPCoupleList_release) { }

        internal override ContraIndicationEPPCouple GetInstance(IntPtr value)
        {
            return new ContraIndicationEPPCouple(value);
        }
    }
}
