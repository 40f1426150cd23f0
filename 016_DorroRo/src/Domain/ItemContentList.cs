/*
 * Wraps a native list of ItemContent records from dorroro.dll, passing its item, count and release
 * functions to the base list class.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    /// <summary>
    /// Class that represents a list of ItemContent objects
    /// </summary>
    public class ItemContentList : AbstractDalverexList<ItemContent>
    {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr ItemContentList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll")]
        internal static extern int ItemContentList_getCount(IntPtr list);

        [DllImport("dorroro.dll")]
        internal static extern void ItemContentList_release(IntPtr list);

        internal ItemContentList(IntPtr pointer) : base(pointer, ItemContentList_getItem, ItemContentList_getCount, ItemContentList_release)
        {}

        /// <summary>
        /// Turns an item pointer from the list into a new ItemContent wrapper, whose own finalizer
        /// releases that pointer.
        /// </summary>
        internal override ItemContent GetInstance(IntPtr value) => new ItemContent(value);
    }
}
