/*
 * Wraps one page of ATC class search results owned by dorroro.dll. Every property forwards the
 * stored native handle to a matching exported getter and returns the live value, with no managed
 * copy. Dispose releases the native object and zeroes the handle, and the finalizer releases it
 * only while the handle is still non-zero, which prevents a second release through these paths.
 */
using System;
using System.Runtime.InteropServices;
using DorroRo;
namespace DorroRo.Domain
{
    /// <summary>
    /// All members share the base-class handle _pointer; after Dispose it is IntPtr.Zero and the
    /// getters receive that value.
    /// </summary>
    public class PagedResultAtc : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint = "PagedResultAtc_getPageNumber")]
        internal static extern int PagedResultAtc_getPageNumber(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "PagedResultAtc_getPageSize")]
        internal static extern int PagedResultAtc_getPageSize(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "PagedResultAtc_getResult")]
        internal static extern IntPtr PagedResultAtc_getResult(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "PagedResultAtc_getRowCount")]
        internal static extern int PagedResultAtc_getRowCount(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "PagedResultAtc_release")]
        internal static extern void PagedResultAtc_release(IntPtr list);
        internal PagedResultAtc(IntPtr pointer) : base(pointer) { }

        /// <summary>
        /// This runs only when the object is collected without a prior Dispose, because Dispose
        /// leaves the handle at IntPtr.Zero.
        /// </summary>
        ~PagedResultAtc()
        {
            if (_pointer != IntPtr.Zero)
            {
                PagedResultAtc_release(_pointer);
            }
        }

        public void Dispose()
        {
            PagedResultAtc_release(_pointer);
            // Zeroing the handle here is what makes the finalizer's check skip a second release.
            _pointer = IntPtr.Zero;
        }

        /// <summary>
        /// Num&eacute;ro de la page
        /// </summary>
        public int PageNumber
        {
            get
            {
                return PagedResultAtc_getPageNumber(_pointer);
            }
        }

        /// <summary>
        /// Nombre d'&eacute;l&eacute;ments par page
        /// </summary>
        public int PageSize
        {
            get
            {
                return PagedResultAtc_getPageSize(_pointer);
            }
        }

        /// <summary>
        /// Liste des classes ATC contenant tous les ingr&eacute;dients correspondant &agrave; la recherche
        /// </summary>
        public AtcList Result
        {
            get
            {
                // Every access builds a new AtcList over the handle the native getter returns now,
                // so two reads give two distinct wrapper objects.
                return new AtcList(PagedResultAtc_getResult(_pointer));
            }
        }

        /// <summary>
        /// Nombre total d'&eacute;l&eacute;ments de la liste
        /// </summary>
        public int RowCount
        {
            get
            {
                // Total over the whole result, not the current page; with 7 rows and a PageSize of
                // 5, the second page holds 2.
                return PagedResultAtc_getRowCount(_pointer);
            }
        }
    }
}
