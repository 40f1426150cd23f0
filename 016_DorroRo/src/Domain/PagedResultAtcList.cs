/*
 * Presents the native list of paged ATC results as a managed list. The base list is given the
 * exported item, count and release functions for this list type, and GetInstance wraps each item
 * handle as a PagedResultAtc.
 */
using System;
using System.Runtime.InteropServices;
using DorroRo;
namespace DorroRo.Domain
{
    public class PagedResultAtcList : AbstractDalverexList<PagedResultAtc>
    {
        [DllImport("dorroro.dll", EntryPoint = "PagedResultAtcList_getItem")]
        internal static extern IntPtr PagedResultAtcList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "PagedResultAtcList_getCount")]
        internal static extern int PagedResultAtcList_getCount(IntPtr list);
        [DllImport("dorroro.dll", EntryPoint = "PagedResultAtcList_release")]
        internal static extern void PagedResultAtcList_release(IntPtr list);
        internal PagedResultAtcList(IntPtr pointer) : base(pointer, PagedResultAtcList_getItem, PagedResultAtcList_getCount, PagedResultAtcList_release) { }
        /// <summary>
        /// Each PagedResultAtc created here releases its item handle through its own finalizer
        /// unless it is disposed first.
        /// </summary>
        internal override PagedResultAtc GetInstance(IntPtr value)
        {
            return new PagedResultAtc(value);
        }
    }
}
