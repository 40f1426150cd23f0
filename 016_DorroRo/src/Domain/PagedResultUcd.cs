/*
 * Carries a paged Ucd query result owned by the native dorroro library, reading its paging values
 * and UcdList rows through the stored pointer. PagedResultUcd frees the native object through
 * Dispose, with the finalizer as a fallback when Dispose never ran. PagedResultUcdList wraps a
 * native list of these pages.
 */
namespace DorroRo.Domain
{
    using System.Runtime.InteropServices;

    public class PagedResultUcd : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern int PagedResultUcd_getPageNumber(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultUcd_getPageSize(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PagedResultUcd_getResult(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultUcd_getRowCount(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void PagedResultUcd_release(System.IntPtr list);

        internal PagedResultUcd(System.IntPtr pointer) : base(pointer)
        {
        }

        ~PagedResultUcd()
        {
            // Dispose sets the pointer to zero, so a disposed object is not released twice.
            if (_pointer != System.IntPtr.Zero)
            {
                PagedResultUcd_release(_pointer);
            }
        }

        public void Dispose()
        {
            PagedResultUcd_release(_pointer);
            _pointer = System.IntPtr.Zero;
        }

        /// <summary>
        /// Paging values are fetched from the library on each read, not stored.
        /// </summary>
        public int PageNumber => PagedResultUcd_getPageNumber(_pointer);

        public int PageSize => PagedResultUcd_getPageSize(_pointer);

        /// <summary>
        /// Each read returns a new UcdList over the library's result pointer.
        /// </summary>
        public UcdList Result => new UcdList(PagedResultUcd_getResult(_pointer));

        public int RowCount => PagedResultUcd_getRowCount(_pointer);
    }

    public class PagedResultUcdList : AbstractDalverexList<PagedResultUcd>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PagedResultUcdList_getItem(System.IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultUcdList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void PagedResultUcdList_release(System.IntPtr list);

        internal PagedResultUcdList(System.IntPtr pointer)
            : base(pointer, new GetItemDelegate(PagedResultUcdList_getItem), new GetCountDelegate(PagedResultUcdList_getCount), new ReleaseDelegate(PagedResultUcdList_release))
        {
        }

        /// <summary>
        /// Wraps one native item pointer; that wrapper later releases it through Dispose or its
        /// finalizer.
        /// </summary>
        internal override PagedResultUcd GetInstance(System.IntPtr value) => new PagedResultUcd(value);
    }
}
