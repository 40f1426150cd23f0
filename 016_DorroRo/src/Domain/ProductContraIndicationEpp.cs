/*
 * Wraps a native product contra-indication result, plus the native list of such results. Instances
 * are built only from pointers handed back by the native library. Each property getter calls into
 * the library again and wraps the returned pointer in a fresh managed list object. The outer list
 * class gives its item, count and release exports to the shared base and turns item pointers into
 * ProductContraIndicationEppList wrappers.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// ProductContraIndicationEpp POD
    /// </summary>
    public class ProductContraIndicationEppList : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductContraIndicationEppList_getContraIndicationEPPCoupleList(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductContraIndicationEppList_getMessages(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void ProductContraIndicationEppList_release(System.IntPtr list);

        internal ProductContraIndicationEppList(System.IntPtr pointer) : base(pointer) { }
        /// <summary>
        /// Releases the native object only while the pointer is non-zero, so an instance already
        /// passed through Dispose is not released again here.
        /// </summary>
        ~ProductContraIndicationEppList() { if (_pointer != System.IntPtr.Zero) ProductContraIndicationEppList_release(_pointer); }
        public void Dispose() { ProductContraIndicationEppList_release(_pointer); _pointer = System.IntPtr.Zero; }

        /// <summary>
        /// Unlike single-object getters elsewhere, there is no zero check: a list wrapper is
        /// returned whatever pointer comes back.
        /// </summary>
        public ContraIndicationEPPCoupleList ContraIndicationEPPCoupleList { get { return new ContraIndicationEPPCoupleList(ProductContraIndicationEppList_getContraIndicationEPPCoupleList(_pointer)); } }
        public MessageList Messages { get { return new MessageList(ProductContraIndicationEppList_getMessages(_pointer)); } }
    }

    public class ProductContraIndicationEppListList : AbstractDalverexList<ProductContraIndicationEppList>
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductContraIndicationEppListList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int ProductContraIndicationEppListList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void ProductContraIndicationEppListList_release(System.IntPtr list);

        internal ProductContraIndicationEppListList(System.IntPtr pointer)
      : base(pointer, ProductContraIndicationEppListList_getItem, ProductContraIndicationEppListList_getCount, ProductContraIndicationEppListList_release) { }

        internal override ProductContraIndicationEppList GetInstance(System.IntPtr value) { return new ProductContraIndicationEppList(value); }
    }
}
