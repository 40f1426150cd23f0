/*
 * Gives managed access to one page of allergy search results held by the native dorroro.dll
 * library. The object keeps only the native handle in _pointer, and every property passes that
 * handle to an exported getter, so nothing is cached on the managed side. The native object is
 * freed either by Dispose, which then clears the handle, or by the finalizer if the handle is
 * still set. This keeps each handle from being released twice through these two paths.
 */
using System;
using System.Runtime.InteropServices;
using DorroRo;
namespace DorroRo.Domain
{
    /// <summary>
    /// The handle stored by the base constructor is the only state; every getter and both release
    /// paths read it.
    /// </summary>
    public class PagedResultAllergy : DalverexBean
    {
        [DllImport("dorroro.dll", EntryPoint = "PagedResultAllergy_getPageNumber")]
        internal static extern int PagedResultAllergy_getPageNumber(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "PagedResultAllergy_getPageSize")]
        internal static extern int PagedResultAllergy_getPageSize(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "PagedResultAllergy_getResult")]
        internal static extern IntPtr PagedResultAllergy_getResult(IntPtr instance);
        [DllImport("dorroro.dll", EntryPoint = "PagedResultAllergy_getRowCount")]
        internal static extern int PagedResultAllergy_getRowCount(IntPtr instance);
        /// <summary>
        /// Frees the native page object; Dispose and the finalizer both call it.
        /// </summary>
        [DllImport("dorroro.dll", EntryPoint = "PagedResultAllergy_release")]
        internal static extern void PagedResultAllergy_release(IntPtr list);
        /// <summary>
        /// Internal, so only library code holding a native pointer, such as
        /// PagedResultAllergyList.GetInstance, creates these wrappers.
        /// </summary>
        internal PagedResultAllergy(IntPtr pointer) : base(pointer) { }

        ~PagedResultAllergy()
        {
            // Dispose sets the handle to IntPtr.Zero, so this check stops finalization from
            // releasing an object Dispose already freed.
            if (_pointer != IntPtr.Zero)
            {
                PagedResultAllergy_release(_pointer);
            }
        }

        public void Dispose()
        {
            PagedResultAllergy_release(_pointer);
            // Clearing the handle here is what makes the finalizer skip its release call later.
            _pointer = IntPtr.Zero;
        }

        /// <summary>
        /// Num&eacute;ro de la page
        /// </summary>
        public int PageNumber
        {
            get
            {
                return PagedResultAllergy_getPageNumber(_pointer);
            }
        }

        /// <summary>
        /// Nombre d'&eacute;l&eacute;ments par page
        /// </summary>
        public int PageSize
        {
            get
            {
                return PagedResultAllergy_getPageSize(_pointer);
            }
        }

        /// <summary>
        /// Liste des allerg&egrave;nes contenant tous les ingr&eacute;dients correspondant &agrave; la recherche
        /// </summary>
        public AllergyList Result
        {
            get
            {
                // Each read calls the native getter again and wraps the returned handle in a
                // separate AllergyList, so keep one instance rather than reading the property
                // repeatedly.
                return new AllergyList(PagedResultAllergy_getResult(_pointer));
            }
        }

        /// <summary>
        /// Nombre total d'&eacute;l&eacute;ments de la liste
        /// </summary>
        public int RowCount
        {
            get
            {
                // This counts all pages, while PageSize bounds a single page; for example, a
                // RowCount of 45 with a PageSize of 20 spans three pages (20, 20, 5).
                return PagedResultAllergy_getRowCount(_pointer);
            }
        }
    }
}
