/*
 * Wraps one native paged result of Ucd entries. Each property reads a paging figure or the result
 * list from the native object behind _pointer on every access, and nothing is cached. The native
 * object is freed by Dispose, or by the finalizer when the pointer is still set.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class AdaptedUcdPagedResultDto: DalverexBean {
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedUcdPagedResultDto_getNextPage(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedUcdPagedResultDto_getPageNumber(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedUcdPagedResultDto_getPageSize(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedUcdPagedResultDto_getPreviousPage(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr AdaptedUcdPagedResultDto_getResult(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int AdaptedUcdPagedResultDto_getRowCount(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void AdaptedUcdPagedResultDto_release(IntPtr list);

        internal AdaptedUcdPagedResultDto(IntPtr pointer): base(pointer) { }
        /// <summary>
        /// Releases only while the pointer is nonzero, so an object that was already disposed is
        /// not released again here.
        /// </summary>
        ~AdaptedUcdPagedResultDto() { if (_pointer != IntPtr.Zero) AdaptedUcdPagedResultDto_release(_pointer); }

        public void Dispose() {
            AdaptedUcdPagedResultDto_release(_pointer);
            // Clearing the pointer is what tells the finalizer that the native object is already
            // gone.
            _pointer = IntPtr.Zero;
        }

        public int NextPage { get { return AdaptedUcdPagedResultDto_getNextPage(_pointer); } }
        public int PageNumber { get { return AdaptedUcdPagedResultDto_getPageNumber(_pointer); } }
        public int PageSize { get { return AdaptedUcdPagedResultDto_getPageSize(_pointer); } }
        public int PreviousPage { get { return AdaptedUcdPagedResultDto_getPreviousPage(_pointer); } }
        /// <summary>
        /// Each read builds a new UcdList over the returned pointer, without testing that pointer
        /// for zero.
        /// </summary>
        public UcdList Result { get { return new UcdList(AdaptedUcdPagedResultDto_getResult(_pointer)); } }
        public int RowCount { get { return AdaptedUcdPagedResultDto_getRowCount(_pointer); } }
    }
}
