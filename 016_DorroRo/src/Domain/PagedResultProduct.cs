/*
 * Wraps a paged product query result that lives in the native dorroro library, reading page
 * number, page size, row count and result rows through P/Invoke on a stored pointer.
 * PagedResultProduct frees its native object through Dispose or, if that never runs, through its
 * finalizer. PagedResultProductList wraps a native list of these results.
 */
namespace DorroRo.Domain
{
    using System.Runtime.InteropServices;

    public class PagedResultProduct : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern int PagedResultProduct_getPageNumber(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultProduct_getPageSize(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PagedResultProduct_getResult(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultProduct_getRowCount(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void PagedResultProduct_release(System.IntPtr list);

        internal PagedResultProduct(System.IntPtr pointer) : base(pointer)
        {
        }

        ~PagedResultProduct()
        {
            // Dispose zeroes the pointer, so this check keeps a disposed object from being
            // released again here.
            if (_pointer != System.IntPtr.Zero)
            {
                PagedResultProduct_release(_pointer);
            }
        }

        public void Dispose()
        {
            PagedResultProduct_release(_pointer);
            _pointer = System.IntPtr.Zero;
        }

        /// <summary>
        /// Read live from the native object on every access; nothing is cached.
        /// </summary>
        public int PageNumber => PagedResultProduct_getPageNumber(_pointer);

        public int PageSize => PagedResultProduct_getPageSize(_pointer);

        /// <summary>
        /// Each read wraps the returned pointer in a new ProductList.
        /// </summary>
        public ProductList Result => new ProductList(PagedResultProduct_getResult(_pointer));

        public int RowCount => PagedResultProduct_getRowCount(_pointer);
    }

    public class PagedResultProductList : AbstractDalverexList<PagedResultProduct>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PagedResultProductList_getItem(System.IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultProductList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void PagedResultProductList_release(System.IntPtr list);

        /// <summary>
        /// The base list gets this type's item, count and release functions as delegates.
        /// </summary>
        internal PagedResultProductList(System.IntPtr pointer)
            : base(pointer, new GetItemDelegate(PagedResultProductList_getItem), new GetCountDelegate(PagedResultProductList_getCount), new ReleaseDelegate(PagedResultProductList_release))
        {
        }

        internal override PagedResultProduct GetInstance(System.IntPtr value) =>
            new PagedResultProduct(value);
    }
}
