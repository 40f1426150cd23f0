/*
 * Wraps one native page of pack results: the page number, page size, neighbouring page numbers,
 * total row count and the packs on this page. Every paging number is an int read straight from the
 * library on each access. Result wraps the page's items as a PackList. The handle is released by
 * Dispose, or by the finalizer if Dispose was not called.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class AdaptedPackPagedResultDto : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedPackPagedResultDto_getNextPage(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedPackPagedResultDto_getPageNumber(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedPackPagedResultDto_getPageSize(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedPackPagedResultDto_getPreviousPage(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr AdaptedPackPagedResultDto_getResult(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedPackPagedResultDto_getRowCount(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void AdaptedPackPagedResultDto_release(System.IntPtr list);

        internal AdaptedPackPagedResultDto(System.IntPtr pointer) : base(pointer) {}

        ~AdaptedPackPagedResultDto()
        {
            // Skipped once Dispose has zeroed the handle.
            if (_pointer != System.IntPtr.Zero)
            {
                AdaptedPackPagedResultDto_release(_pointer);
            }
        }

        public void Dispose()
        {
            AdaptedPackPagedResultDto_release(_pointer);
            _pointer = System.IntPtr.Zero;
        }

        /// <summary>
        /// Next and previous page numbers are returned as the library gives them; nothing here
        /// derives them from PageNumber.
        /// </summary>
        public int NextPage
        {
            get { return AdaptedPackPagedResultDto_getNextPage(_pointer); }
        }
        public int PageNumber
        {
            get { return AdaptedPackPagedResultDto_getPageNumber(_pointer); }
        }
        public int PageSize
        {
            get { return AdaptedPackPagedResultDto_getPageSize(_pointer); }
        }
        public int PreviousPage
        {
            get { return AdaptedPackPagedResultDto_getPreviousPage(_pointer); }
        }
        public PackList Result
        {
            // The list is built around the returned pointer without a zero check, so Result is
            // never null.
            get { return new PackList(AdaptedPackPagedResultDto_getResult(_pointer)); }
        }
        public int RowCount
        {
            // RowCount is a separate native value from PageSize, and no relation between the two
            // is enforced here.
            get { return AdaptedPackPagedResultDto_getRowCount(_pointer); }
        }
    }
}
