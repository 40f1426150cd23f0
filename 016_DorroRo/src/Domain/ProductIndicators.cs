/*
 * Wraps a native pairing of a product with its indicator list, plus the native list of such
 * pairings. The indicator getter always returns a new list wrapper, while the product getter
 * returns null for a zero pointer. The list class hands its three exports to the shared base and
 * wraps each item pointer as ProductIndicators.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// ProductIndicators POD
    /// </summary>
    public class ProductIndicators : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductIndicators_getIndicators(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductIndicators_getProduct(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void ProductIndicators_release(System.IntPtr list);

        internal ProductIndicators(System.IntPtr pointer) : base(pointer) { }
        /// <summary>
        /// Releases only a pointer not yet zeroed by Dispose, so the finalizer and Dispose together
        /// release one native object once.
        /// </summary>
        ~ProductIndicators() { if (_pointer != System.IntPtr.Zero) ProductIndicators_release(_pointer); }
        public void Dispose() { ProductIndicators_release(_pointer); _pointer = System.IntPtr.Zero; }

        public IndicatorList Indicators { get { return new IndicatorList(ProductIndicators_getIndicators(_pointer)); } }
        /// <summary>
        /// Returns null when the native call yields a zero pointer.
        /// </summary>
        public Product Product { get { System.IntPtr p = ProductIndicators_getProduct(_pointer); return p != System.IntPtr.Zero ? new Product(p) : null; } }
    }

    public class ProductIndicatorsList : AbstractDalverexList<ProductIndicators>
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductIndicatorsList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int ProductIndicatorsList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void ProductIndicatorsList_release(System.IntPtr list);

        internal ProductIndicatorsList(System.IntPtr pointer)
      : base(pointer, ProductIndicatorsList_getItem, ProductIndicatorsList_getCount, ProductIndicatorsList_release) { }

        internal override ProductIndicators GetInstance(System.IntPtr value) { return new ProductIndicators(value); }
    }
}
