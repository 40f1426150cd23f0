/*
 * Wraps one page of CIM10 code search results that dorroro.dll owns. The native handle is the only
 * state, and every property reads through it with an exported getter on each access. Release
 * happens in Dispose, which also zeroes the handle, or in the finalizer when the handle is still
 * non-zero, so these two paths free the native page once between them.
 */
using System;
using System.Runtime.InteropServices;
using DorroRo;
namespace DorroRo.Domain
{
    /// <summary>
    /// Every member uses the inherited _pointer; nothing else ties this object to its native data.
    /// </summary>
    public class PagedResultCim10 : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint = "PagedResultCim10_getPageNumber")]
        internal static extern int PagedResultCim10_getPageNumber(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "PagedResultCim10_getPageSize")]
        internal static extern int PagedResultCim10_getPageSize(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "PagedResultCim10_getResult")]
        internal static extern IntPtr PagedResultCim10_getResult(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "PagedResultCim10_getRowCount")]
        internal static extern int PagedResultCim10_getRowCount(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "PagedResultCim10_release")]
        internal static extern void PagedResultCim10_release(IntPtr list);
        internal PagedResultCim10(IntPtr pointer) : base(pointer) { }

        /// <summary>
        /// Skipped after Dispose, because Dispose leaves the handle at IntPtr.Zero and the check
        /// below then fails.
        /// </summary>
        ~PagedResultCim10()
        {
            if (_pointer != IntPtr.Zero)
            {
                PagedResultCim10_release(_pointer);
            }
        }

        public void Dispose()
        {
            PagedResultCim10_release(_pointer);
            // Setting the handle to zero is what turns the finalizer's release into a no-op
            // afterwards.
            _pointer = IntPtr.Zero;
        }

        /// <summary>
        /// Num&eacute;ro de la page
        /// </summary>
        public int PageNumber
        {
            get
            {
                return PagedResultCim10_getPageNumber(_pointer);
            }
        }

        /// <summary>
        /// Nombre d'&eacute;l&eacute;ments par page
        /// </summary>
        public int PageSize
        {
            get
            {
                return PagedResultCim10_getPageSize(_pointer);
            }
        }

        /// <summary>
        /// Liste des codes CIM10 correspondant &agrave; la recherche
        /// </summary>
        public Cim10List Result
        {
            get
            {
                // Each access creates a fresh Cim10List around the handle the native getter
                // returns, so store the result once if it is read often.
                return new Cim10List(PagedResultCim10_getResult(_pointer));
            }
        }

        /// <summary>
        /// Nombre total d'&eacute;l&eacute;ments de la liste
        /// </summary>
        public int RowCount
        {
            get
            {
                // Counts every match across all pages; a RowCount of 0 means the search found
                // nothing, whatever the page number.
                return PagedResultCim10_getRowCount(_pointer);
            }
        }
    }
}
