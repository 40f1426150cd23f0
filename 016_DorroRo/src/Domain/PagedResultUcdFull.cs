/*
 * Presents a native paged result of UcdFull rows from the dorroro library as managed properties.
 * Page number, page size and row count are ints read straight from the library, while Result wraps
 * the native row list in a UcdFullList. PagedResultUcdFull releases its native object once,
 * through Dispose or its finalizer. PagedResultUcdFullList wraps a native list of these pages.
 */
namespace DorroRo.Domain
{
    using System.Runtime.InteropServices;

    public class PagedResultUcdFull : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern int PagedResultUcdFull_getPageNumber(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultUcdFull_getPageSize(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PagedResultUcdFull_getResult(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultUcdFull_getRowCount(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void PagedResultUcdFull_release(System.IntPtr list);

        internal PagedResultUcdFull(System.IntPtr pointer) : base(pointer)
        {
        }

        ~PagedResultUcdFull()
        {
            // Zero marks an object already released by Dispose.
            if (_pointer != System.IntPtr.Zero)
            {
                PagedResultUcdFull_release(_pointer);
            }
        }

        public void Dispose()
        {
            PagedResultUcdFull_release(_pointer);
            // The finalizer checks for this zero, so clearing it prevents a second release.
            _pointer = System.IntPtr.Zero;
        }

        public int PageNumber => PagedResultUcdFull_getPageNumber(_pointer);

        public int PageSize => PagedResultUcdFull_getPageSize(_pointer);

        /// <summary>
        /// A fresh UcdFullList is created on every read.
        /// </summary>
        public UcdFullList Result => new UcdFullList(PagedResultUcdFull_getResult(_pointer));

        public int RowCount => PagedResultUcdFull_getRowCount(_pointer);
    }

    public class PagedResultUcdFullList : AbstractDalverexList<PagedResultUcdFull>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PagedResultUcdFullList_getItem(System.IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultUcdFullList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void PagedResultUcdFullList_release(System.IntPtr list);

        /// <summary>
        /// This type's three native list functions are handed to the base as delegates.
        /// </summary>
        internal PagedResultUcdFullList(System.IntPtr pointer)
            : base(pointer, new GetItemDelegate(PagedResultUcdFullList_getItem),
                new GetCountDelegate(PagedResultUcdFullList_getCount), new ReleaseDelegate(PagedResultUcdFullList_release))
        {
        }

        internal override PagedResultUcdFull GetInstance(System.IntPtr value) => new PagedResultUcdFull(value);
    }
}
