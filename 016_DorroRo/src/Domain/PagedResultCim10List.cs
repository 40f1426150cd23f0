/*
 * Turns the native list of paged CIM10 results into a typed managed list. The base class is given
 * this type's item, count and release entry points from dorroro.dll, and GetInstance wraps each
 * item handle as a PagedResultCim10.
 */
using System;
using System.Runtime.InteropServices;
using DorroRo;
namespace DorroRo.Domain
{
    public class PagedResultCim10List : AbstractDalverexList<PagedResultCim10>
    {
        [DllImport("dorroro.dll", EntryPoint = "PagedResultCim10List_getItem")]
        internal static extern IntPtr PagedResultCim10List_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "PagedResultCim10List_getCount")]
        internal static extern int PagedResultCim10List_getCount(IntPtr list);
        [DllImport("dorroro.dll", EntryPoint = "PagedResultCim10List_release")]
        internal static extern void PagedResultCim10List_release(IntPtr list);
        internal PagedResultCim10List(IntPtr pointer) : base(pointer, PagedResultCim10List_getItem, PagedResultCim10List_getCount, PagedResultCim10List_release) { }
        /// <summary>
        /// Each wrapper made here calls PagedResultCim10_release on its item handle when finalized,
        /// unless Dispose ran first.
        /// </summary>
        internal override PagedResultCim10 GetInstance(IntPtr value)
        {
            return new PagedResultCim10(value);
        }
    }
}
