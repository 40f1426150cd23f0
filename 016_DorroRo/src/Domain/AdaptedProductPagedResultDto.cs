/*
 * Wraps one native page of product results with the same paging fields as the pack page: number,
 * size, next and previous page, and total rows. Its items come back as a ProductList. Each int is
 * fetched from the library on every read, with nothing stored on the managed side except the
 * handle. That handle is freed by Dispose, or by the finalizer when Dispose was skipped.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class AdaptedProductPagedResultDto : DalverexBean
    {
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedProductPagedResultDto_getNextPage(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedProductPagedResultDto_getPageNumber(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedProductPagedResultDto_getPageSize(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedProductPagedResultDto_getPreviousPage(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern System.IntPtr AdaptedProductPagedResultDto_getResult(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedProductPagedResultDto_getRowCount(System.IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void AdaptedProductPagedResultDto_release(System.IntPtr list);

        internal AdaptedProductPagedResultDto(System.IntPtr pointer) : base(pointer) {}

        ~AdaptedProductPagedResultDto()
        {
            // Only releases when the handle has not already been cleared by Dispose.
            if (_pointer != System.IntPtr.Zero)
            {
                AdaptedProductPagedResultDto_release(_pointer);
            }
        }

        public void Dispose()
        {
            AdaptedProductPagedResultDto_release(_pointer);
            // Zeroing after release lets the finalizer recognise the disposed state.
            _pointer = System.IntPtr.Zero;
        }

        /// <summary>
        /// Passed through unchanged from the library, with no bounds check against PageNumber.
        /// </summary>
        public int NextPage
        {
            get { return AdaptedProductPagedResultDto_getNextPage(_pointer); }
        }
        public int PageNumber
        {
            get { return AdaptedProductPagedResultDto_getPageNumber(_pointer); }
        }
        public int PageSize
        {
            get { return AdaptedProductPagedResultDto_getPageSize(_pointer); }
        }
        public int PreviousPage
        {
            get { return AdaptedProductPagedResultDto_getPreviousPage(_pointer); }
        }
        public ProductList Result
        {
            // A new ProductList wraps the returned pointer on each read without a zero test, so
            // this property never yields null.
            get { return new ProductList(AdaptedProductPagedResultDto_getResult(_pointer)); }
        }
        public int RowCount
        {
            // The total is reported by the library, separately from the items on this page.
            get { return AdaptedProductPagedResultDto_getRowCount(_pointer); }
        }
    }
}
