/*
 * Wraps a native paged result of routes from the dorroro library. PagedResultRoute reads page
 * number, page size, row count and a RouteList of rows through P/Invoke, using its stored pointer.
 * It gives the native object back through Dispose or its finalizer. PagedResultRouteList exposes a
 * native list of these pages, creating a PagedResultRoute per item pointer.
 */
namespace DorroRo.Domain
{
    using System.Runtime.InteropServices;

    public class PagedResultRoute : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern int PagedResultRoute_getPageNumber(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultRoute_getPageSize(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PagedResultRoute_getResult(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultRoute_getRowCount(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void PagedResultRoute_release(System.IntPtr list);

        internal PagedResultRoute(System.IntPtr pointer) : base(pointer)
        {
        }

        ~PagedResultRoute()
        {
            // Skips release when Dispose has already zeroed the pointer.
            if (_pointer != System.IntPtr.Zero)
            {
                PagedResultRoute_release(_pointer);
            }
        }

        public void Dispose()
        {
            PagedResultRoute_release(_pointer);
            // Leaving the pointer set would let the finalizer release the same native object
            // again.
            _pointer = System.IntPtr.Zero;
        }

        public int PageNumber => PagedResultRoute_getPageNumber(_pointer);

        public int PageSize => PagedResultRoute_getPageSize(_pointer);

        /// <summary>
        /// Not cached; each access wraps the returned pointer in a new RouteList.
        /// </summary>
        public RouteList Result => new RouteList(PagedResultRoute_getResult(_pointer));

        public int RowCount => PagedResultRoute_getRowCount(_pointer);
    }

    public class PagedResultRouteList : AbstractDalverexList<PagedResultRoute>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PagedResultRouteList_getItem(System.IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultRouteList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void PagedResultRouteList_release(System.IntPtr list);

        /// <summary>
        /// The base list reaches the items, the count and the release function only through these
        /// three delegates.
        /// </summary>
        internal PagedResultRouteList(System.IntPtr pointer)
            : base(pointer, new GetItemDelegate(PagedResultRouteList_getItem),
                new GetCountDelegate(PagedResultRouteList_getCount), new ReleaseDelegate(PagedResultRouteList_release))
        {
        }

        internal override PagedResultRoute GetInstance(System.IntPtr value) => new PagedResultRoute(value);
    }
}
