/*
 * Bridges a paged ProductRange query result from the native dorroro library into managed code.
 * Every property forwards the stored pointer to a native getter, so each read reflects the native
 * object at that moment. PagedResultProductRange releases its native object once, through Dispose
 * or the finalizer. PagedResultProductRangeList builds one such wrapper per native list item.
 */
namespace DorroRo.Domain
{
    using System.Runtime.InteropServices;

    public class PagedResultProductRange : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern int PagedResultProductRange_getPageNumber(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultProductRange_getPageSize(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PagedResultProductRange_getResult(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultProductRange_getRowCount(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void PagedResultProductRange_release(System.IntPtr list);

        internal PagedResultProductRange(System.IntPtr pointer) : base(pointer)
        {
        }

        ~PagedResultProductRange()
        {
            // After Dispose the finalizer finds zero here and does nothing, so the native object
            // is released only once.
            if (_pointer != System.IntPtr.Zero)
            {
                PagedResultProductRange_release(_pointer);
            }
        }

        public void Dispose()
        {
            PagedResultProductRange_release(_pointer);
            // Must follow the release call; the finalizer relies on this zero to skip a second
            // release.
            _pointer = System.IntPtr.Zero;
        }

        public int PageNumber => PagedResultProductRange_getPageNumber(_pointer);

        public int PageSize => PagedResultProductRange_getPageSize(_pointer);

        /// <summary>
        /// Builds a new ProductRangeList on each read from the pointer the library returns.
        /// </summary>
        public ProductRangeList Result => new ProductRangeList(PagedResultProductRange_getResult(_pointer));

        public int RowCount => PagedResultProductRange_getRowCount(_pointer);
    }

    public class PagedResultProductRangeList : AbstractDalverexList<PagedResultProductRange>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PagedResultProductRangeList_getItem(System.IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultProductRangeList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void PagedResultProductRangeList_release(System.IntPtr list);

        /// <summary>
        /// Binds the list's item, count and release operations to this type's native exports.
        /// </summary>
        internal PagedResultProductRangeList(System.IntPtr pointer)
            : base(pointer, new GetItemDelegate(PagedResultProductRangeList_getItem), new GetCountDelegate(PagedResultProductRangeList_getCount), new ReleaseDelegate(PagedResultProductRangeList_release))
        {
        }

        internal override PagedResultProductRange GetInstance(System.IntPtr value) =>
            new PagedResultProductRange(value);
    }
}
