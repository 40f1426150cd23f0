/*
 * Wraps a native link between a product range and a product, plus the native list of such links.
 * Both getters call the native library on each read and return a new Product or ProductRange
 * wrapper, or null for a zero pointer, so each side must be checked separately. The list class
 * passes its three exports to the shared base and wraps each item pointer as
 * ProductRangeProductCouple.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// ProductRangeProductCouple POD
    /// </summary>
    public class ProductRangeProductCouple : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductRangeProductCouple_getProduct(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductRangeProductCouple_getProductRange(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void ProductRangeProductCouple_release(System.IntPtr list);

        internal ProductRangeProductCouple(System.IntPtr pointer) : base(pointer) { }
        /// <summary>
        /// Releases only while the pointer is non-zero, and Dispose resets it to zero after its own
        /// release.
        /// </summary>
        ~ProductRangeProductCouple() { if (_pointer != System.IntPtr.Zero) ProductRangeProductCouple_release(_pointer); }
        public void Dispose() { ProductRangeProductCouple_release(_pointer); _pointer = System.IntPtr.Zero; }

        public Product Product { get { System.IntPtr p = ProductRangeProductCouple_getProduct(_pointer); return p != System.IntPtr.Zero ? new Product(p) : null; } }
        public ProductRange ProductRange { get { System.IntPtr p = ProductRangeProductCouple_getProductRange(_pointer); return p != System.IntPtr.Zero ? new ProductRange(p) : null; } }
    }

    public class ProductRangeProductCoupleList : AbstractDalverexList<ProductRangeProductCouple>
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductRangeProductCoupleList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int ProductRangeProductCoupleList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void ProductRangeProductCoupleList_release(System.IntPtr list);

        internal ProductRangeProductCoupleList(System.IntPtr pointer)
      : base(pointer, ProductRangeProductCoupleList_getItem, ProductRangeProductCoupleList_getCount, ProductRangeProductCoupleList_release) { }

        /// <summary>
        /// There is no zero check on the item pointer, and each call creates a fresh wrapper with
        /// its own finalizer.
        /// </summary>
        internal override ProductRangeProductCouple GetInstance(System.IntPtr value) { return new ProductRangeProductCouple(value); }
    }
}
