/*
 * Exposes a native paged result of ProductFull rows from the dorroro library as a managed object
 * that reads everything through its pointer. PagedResultProductFull pulls paging figures and the
 * row list from the library on demand. It releases the native object through Dispose or its
 * finalizer. PagedResultProductFullList wraps a native list of such pages.
 */
namespace DorroRo.Domain
{
    using System.Runtime.InteropServices;

    public class PagedResultProductFull : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern int PagedResultProductFull_getPageNumber(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultProductFull_getPageSize(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PagedResultProductFull_getResult(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultProductFull_getRowCount(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void PagedResultProductFull_release(System.IntPtr list);

        internal PagedResultProductFull(System.IntPtr pointer) : base(pointer)
        {
        }

        ~PagedResultProductFull()
        {
            // Zero means the object was already released by Dispose, so the finalizer leaves it
            // alone.
            if (_pointer != System.IntPtr.Zero)
            {
                PagedResultProductFull_release(_pointer);
            }
        }

        public void Dispose()
        {
            PagedResultProductFull_release(_pointer);
            // Cleared after release so the finalizer sees zero and does not free the object again.
            _pointer = System.IntPtr.Zero;
        }

        public int PageNumber => PagedResultProductFull_getPageNumber(_pointer);

        public int PageSize => PagedResultProductFull_getPageSize(_pointer);

        /// <summary>
        /// A new ProductFullList is built around the library's pointer on each access.
        /// </summary>
        public ProductFullList Result => new ProductFullList(PagedResultProductFull_getResult(_pointer));

        public int RowCount => PagedResultProductFull_getRowCount(_pointer);
    }

    public class PagedResultProductFullList : AbstractDalverexList<PagedResultProductFull>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PagedResultProductFullList_getItem(System.IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultProductFullList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void PagedResultProductFullList_release(System.IntPtr list);

        internal PagedResultProductFullList(System.IntPtr pointer)
            : base(pointer, new GetItemDelegate(PagedResultProductFullList_getItem), new GetCountDelegate(PagedResultProductFullList_getCount), new ReleaseDelegate(PagedResultProductFullList_release))
        {
        }

        /// <summary>
        /// Wraps one native item pointer; the new wrapper's own Dispose or finalizer releases it.
        /// </summary>
        internal override PagedResultProductFull GetInstance(System.IntPtr value) =>
            new PagedResultProductFull(value);
    }
}
