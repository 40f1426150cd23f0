/*
 * Wraps a native product precaution result that holds a message list and a list of precaution
 * couples, plus the native list of such results. Both getters call the native library on each
 * read. Each wraps whatever pointer comes back in a new list object and never returns null. The
 * outer list class gives its three exports to the shared base and wraps each item pointer as
 * ProductPrecautionEppList.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// ProductPrecautionEpp POD
    /// </summary>
    public class ProductPrecautionEppList : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductPrecautionEppList_getMessages(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductPrecautionEppList_getPrecautionEppCouples(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void ProductPrecautionEppList_release(System.IntPtr list);

        internal ProductPrecautionEppList(System.IntPtr pointer) : base(pointer) { }
        ~ProductPrecautionEppList() { if (_pointer != System.IntPtr.Zero) ProductPrecautionEppList_release(_pointer); }
        /// <summary>
        /// Releases the native object and then zeroes the pointer, which is what makes the
        /// finalizer skip it afterwards.
        /// </summary>
        public void Dispose() { ProductPrecautionEppList_release(_pointer); _pointer = System.IntPtr.Zero; }

        public MessageList Messages { get { return new MessageList(ProductPrecautionEppList_getMessages(_pointer)); } }
        public PrecautionEPPCoupleList PrecautionEppCouples { get { return new PrecautionEPPCoupleList(ProductPrecautionEppList_getPrecautionEppCouples(_pointer)); } }
    }

    public class ProductPrecautionEppListList : AbstractDalverexList<ProductPrecautionEppList>
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductPrecautionEppListList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int ProductPrecautionEppListList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void ProductPrecautionEppListList_release(System.IntPtr list);

        internal ProductPrecautionEppListList(System.IntPtr pointer)
      : base(pointer, ProductPrecautionEppListList_getItem, ProductPrecautionEppListList_getCount, ProductPrecautionEppListList_release) { }

        /// <summary>
        /// Each item pointer becomes a new wrapper and is not checked for zero.
        /// </summary>
        internal override ProductPrecautionEppList GetInstance(System.IntPtr value) { return new ProductPrecautionEppList(value); }
    }
}
