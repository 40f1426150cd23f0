/*
 * Wraps a native link between a product range and a pack, plus the native list of such links. Each
 * getter calls its export with the held pointer and returns a new Pack or ProductRange wrapper, or
 * null when the export yields a zero pointer. The list class gives its item, count and release
 * exports to the shared base and wraps each item pointer as ProductRangePackCouple.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// ProductRangePackCouple POD
    /// </summary>
    public class ProductRangePackCouple : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductRangePackCouple_getPack(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductRangePackCouple_getProductRange(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void ProductRangePackCouple_release(System.IntPtr list);

        internal ProductRangePackCouple(System.IntPtr pointer) : base(pointer) { }
        ~ProductRangePackCouple() { if (_pointer != System.IntPtr.Zero) ProductRangePackCouple_release(_pointer); }
        /// <summary>
        /// Zeroing after release stops the finalizer above from releasing the same native object
        /// again.
        /// </summary>
        public void Dispose() { ProductRangePackCouple_release(_pointer); _pointer = System.IntPtr.Zero; }

        public Pack Pack { get { System.IntPtr p = ProductRangePackCouple_getPack(_pointer); return p != System.IntPtr.Zero ? new Pack(p) : null; } }
        /// <summary>
        /// The returned ProductRange has its own finalizer, which calls ProductRange_release on the
        /// pointer it receives.
        /// </summary>
        public ProductRange ProductRange { get { System.IntPtr p = ProductRangePackCouple_getProductRange(_pointer); return p != System.IntPtr.Zero ? new ProductRange(p) : null; } }
    }

    public class ProductRangePackCoupleList : AbstractDalverexList<ProductRangePackCouple>
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductRangePackCoupleList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int ProductRangePackCoupleList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void ProductRangePackCoupleList_release(System.IntPtr list);

        internal ProductRangePackCoupleList(System.IntPtr pointer)
      : base(pointer, ProductRangePackCoupleList_getItem, ProductRangePackCoupleList_getCount, ProductRangePackCoupleList_release) { }

        internal override ProductRangePackCouple GetInstance(System.IntPtr value) { return new ProductRangePackCouple(value); }
    }
}
