/*
 * Wraps a native paged result whose rows come back as a PosologyUnitList, reading each value from
 * the dorroro library through the stored pointer. PagedResultUnit releases the native object
 * through Dispose or, if Dispose was never called, through its finalizer. PagedResultUnitList
 * turns each pointer in a native list into a PagedResultUnit.
 */
namespace DorroRo.Domain
{
    using System.Runtime.InteropServices;

    public class PagedResultUnit : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern int PagedResultUnit_getPageNumber(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultUnit_getPageSize(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PagedResultUnit_getResult(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultUnit_getRowCount(System.IntPtr instance);

        [DllImport("dorroro.dll")]
        internal static extern void PagedResultUnit_release(System.IntPtr list);

        internal PagedResultUnit(System.IntPtr pointer) : base(pointer)
        {
        }

        ~PagedResultUnit()
        {
            // After Dispose the pointer is zero and the finalizer does nothing.
            if (_pointer != System.IntPtr.Zero)
            {
                PagedResultUnit_release(_pointer);
            }
        }

        public void Dispose()
        {
            PagedResultUnit_release(_pointer);
            // Required for the finalizer's zero check to avoid a second release.
            _pointer = System.IntPtr.Zero;
        }

        /// <summary>
        /// Read through the library each time; no value is kept on the managed side.
        /// </summary>
        public int PageNumber => PagedResultUnit_getPageNumber(_pointer);

        public int PageSize => PagedResultUnit_getPageSize(_pointer);

        /// <summary>
        /// Each read creates a new PosologyUnitList around the pointer the library returns.
        /// </summary>
        public PosologyUnitList Result => new PosologyUnitList(PagedResultUnit_getResult(_pointer));

        public int RowCount => PagedResultUnit_getRowCount(_pointer);
    }

    public class PagedResultUnitList : AbstractDalverexList<PagedResultUnit>
    {
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr PagedResultUnitList_getItem(System.IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int PagedResultUnitList_getCount(System.IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void PagedResultUnitList_release(System.IntPtr list);

        /// <summary>
        /// Gives the base list this type's native item, count and release functions.
        /// </summary>
        internal PagedResultUnitList(System.IntPtr pointer)
            : base(pointer, new GetItemDelegate(PagedResultUnitList_getItem), new GetCountDelegate(PagedResultUnitList_getCount), new ReleaseDelegate(PagedResultUnitList_release))
        {
        }

        internal override PagedResultUnit GetInstance(System.IntPtr value) => new PagedResultUnit(value);
    }
}
