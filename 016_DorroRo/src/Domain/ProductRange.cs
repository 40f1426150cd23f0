/*
 * Wraps a native product range that has an integer id and a name, plus the native list of ranges.
 * The list class feeds its exports to the shared base and wraps item pointers as ProductRange.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// ProductRange POD
    /// </summary>
    public class ProductRange : DalverexBean
    {
        [DllImport("dorroro.dll")] internal static extern int ProductRange_getId(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductRange_getName(System.IntPtr instance);
        [DllImport("dorroro.dll")] internal static extern void ProductRange_release(System.IntPtr list);

        internal ProductRange(System.IntPtr pointer) : base(pointer) { }
        /// <summary>
        /// Release is skipped once Dispose has zeroed the pointer.
        /// </summary>
        ~ProductRange() { if (_pointer != System.IntPtr.Zero) ProductRange_release(_pointer); }
        public void Dispose() { ProductRange_release(_pointer); _pointer = System.IntPtr.Zero; }

        /// <summary>
        /// The id comes straight from the native call with no conversion.
        /// </summary>
        public int Id { get { return ProductRange_getId(_pointer); } }
        /// <summary>
        /// Marshal.PtrToStringAnsi copies the null-terminated ANSI text into a new managed string
        /// on every read, and returns null when the native pointer is zero.
        /// </summary>
        public string Name { get { return Marshal.PtrToStringAnsi(ProductRange_getName(_pointer)); } }
    }

    public class ProductRangeList : AbstractDalverexList<ProductRange>
    {
        [DllImport("dorroro.dll")] internal static extern System.IntPtr ProductRangeList_getItem(System.IntPtr list, int index);
        [DllImport("dorroro.dll")] internal static extern int ProductRangeList_getCount(System.IntPtr list);
        [DllImport("dorroro.dll")] internal static extern void ProductRangeList_release(System.IntPtr list);

        internal ProductRangeList(System.IntPtr pointer)
      : base(pointer, ProductRangeList_getItem, ProductRangeList_getCount, ProductRangeList_release) { }

        internal override ProductRange GetInstance(System.IntPtr value) { return new ProductRange(value); }
    }
}
