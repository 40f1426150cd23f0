/*
 * Wraps a native link between a product and a generic group, plus the native list of such links.
 * Each getter queries the native library with the held pointer. Object parts become new wrappers,
 * or null on a zero pointer, and the main-group flag is turned into a bool. The list class gives
 * its exports to the shared base and wraps item pointers as ProductGenericGroup.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// ProductGenericGroup POD
    /// </summary>
    public class ProductGenericGroup : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductGenericGroup_getGenericGroup(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern char ProductGenericGroup_getMainGroup(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductGenericGroup_getProduct(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void ProductGenericGroup_release(System.IntPtr list);

        internal ProductGenericGroup(System.IntPtr pointer) : base(pointer) { }
        /// <summary>
        /// Skips release when Dispose has already zeroed the pointer.
        /// </summary>
        ~ProductGenericGroup() { if (_pointer != System.IntPtr.Zero) ProductGenericGroup_release(_pointer); }
        /// <summary>
        /// Releases, then zeroes, so the finalizer above does nothing for this instance afterwards.
        /// </summary>
        public void Dispose() { ProductGenericGroup_release(_pointer); _pointer = System.IntPtr.Zero; }

        public GenericGroup GenericGroup { get { System.IntPtr p = ProductGenericGroup_getGenericGroup(_pointer); return p != System.IntPtr.Zero ? new GenericGroup(p) : null; } }
        /// <summary>
        /// Any non-zero char counts as true: a returned '1' or 'Y' gives true, and only '\0' gives
        /// false.
        /// </summary>
        public bool MainGroup { get { return ProductGenericGroup_getMainGroup(_pointer) > '\0'; } }
        public Product Product { get { System.IntPtr p = ProductGenericGroup_getProduct(_pointer); return p != System.IntPtr.Zero ? new Product(p) : null; } }
    }

    public class ProductGenericGroupList : AbstractDalverexList<ProductGenericGroup>
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductGenericGroupList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int ProductGenericGroupList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void ProductGenericGroupList_release(System.IntPtr list);

        internal ProductGenericGroupList(System.IntPtr pointer)
      : base(pointer, ProductGenericGroupList_getItem, ProductGenericGroupList_getCount, ProductGenericGroupList_release) { }

        internal override ProductGenericGroup GetInstance(System.IntPtr value) { return new ProductGenericGroup(value); }
    }
}
