/*
 * Gives managed access to a native paged result from the dorroro library, whose rows come back as
 * a ProductBiosimilarTypeCoupleList. Page number, page size and row count come back from the
 * library as plain ints, while Result hands back a list wrapper. The result object is released
 * once, either by Dispose or by the finalizer. PagedResultProductBiosimilarTypeCoupleList turns
 * each native item pointer into one such result object.
 */
namespace DorroRo.Domain
{
    using System.Runtime.InteropServices;

    public class PagedResultProductBiosimilarTypeCouple : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern int PagedResultProductBiosimilarTypeCouple_getPageNumber(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultProductBiosimilarTypeCouple_getPageSize(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PagedResultProductBiosimilarTypeCouple_getResult(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultProductBiosimilarTypeCouple_getRowCount(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void PagedResultProductBiosimilarTypeCouple_release(System.IntPtr list);

        internal PagedResultProductBiosimilarTypeCouple(System.IntPtr pointer) : base(pointer)
        {
        }

        ~PagedResultProductBiosimilarTypeCouple()
        {
            // Skipped when Dispose has already run, since Dispose leaves the pointer at zero.
            if (_pointer != System.IntPtr.Zero)
            {
                PagedResultProductBiosimilarTypeCouple_release(_pointer);
            }
        }

        public void Dispose()
        {
            PagedResultProductBiosimilarTypeCouple_release(_pointer);
            // Without this reset the finalizer would see a live pointer and release the native
            // object a second time.
            _pointer = System.IntPtr.Zero;
        }

        public int PageNumber => PagedResultProductBiosimilarTypeCouple_getPageNumber(_pointer);

        public int PageSize => PagedResultProductBiosimilarTypeCouple_getPageSize(_pointer);

        /// <summary>
        /// No caching: each read asks the library for the result pointer and builds a fresh list
        /// wrapper around it.
        /// </summary>
        public ProductBiosimilarTypeCoupleList Result =>
            new ProductBiosimilarTypeCoupleList(PagedResultProductBiosimilarTypeCouple_getResult(_pointer));

        public int RowCount => PagedResultProductBiosimilarTypeCouple_getRowCount(_pointer);
    }

    public class PagedResultProductBiosimilarTypeCoupleList : AbstractDalverexList<PagedResultProductBiosimilarTypeCouple>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PagedResultProductBiosimilarTypeCoupleList_getItem(System.IntPtr list,
            int index);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultProductBiosimilarTypeCoupleList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void PagedResultProductBiosimilarTypeCoupleList_release(System.IntPtr list);

        /// <summary>
        /// Item lookup, count and release are bound here to this type's native exports and given to
        /// the base list.
        /// </summary>
        internal PagedResultProductBiosimilarTypeCoupleList(System.IntPtr pointer)
            : base(pointer, new GetItemDelegate(PagedResultProductBiosimilarTypeCoupleList_getItem),
                new GetCountDelegate(PagedResultProductBiosimilarTypeCoupleList_getCount),
                new ReleaseDelegate(PagedResultProductBiosimilarTypeCoupleList_release))
        {
        }

        internal override PagedResultProductBiosimilarTypeCouple GetInstance(System.IntPtr value) =>
            new PagedResultProductBiosimilarTypeCouple(value);
    }
}
