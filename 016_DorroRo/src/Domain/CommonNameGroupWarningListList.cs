/*
 * Presents a native list of warning lists through AbstractDalverexList by passing the base class
 * the item, count and release entry points of dorroro.dll. Each item reaches GetInstance as a raw
 * pointer and comes out as a CommonNameGroupWarningList wrapper. Each of those wrappers has its
 * own finalizer that releases its pointer.
 */
using System;
using System.Runtime.InteropServices;


namespace DorroRo.Domain
{
    public class CommonNameGroupWarningListList : AbstractDalverexList<CommonNameGroupWarningList>
    {
        [DllImport("dorroro.dll", EntryPoint = "CommonNameGroupWarningListList_getItem")]
        internal static extern IntPtr CommonNameGroupWarningListList_getItem(
            IntPtr list,
            int index
        );

        [DllImport("dorroro.dll", EntryPoint = "CommonNameGroupWarningListList_getCount")]
        internal static extern int CommonNameGroupWarningListList_getCount(
            IntPtr list
        );

        [DllImport("dorroro.dll", EntryPoint = "CommonNameGroupWarningListList_release")]
        internal static extern void CommonNameGroupWarningListList_release(
            IntPtr list
        );

        internal CommonNameGroupWarningListList(IntPtr pointer) : base(
            pointer,
            CommonNameGroupWarningListList_getItem,
            CommonNameGroupWarningListList_getCount,
            CommonNameGroupWarningListList_release
        )
        {
        }

        /// <summary>
        /// The base class calls this with each raw item pointer, and each call builds a fresh
        /// wrapper.
        /// </summary>
        internal override CommonNameGroupWarningList GetInstance(IntPtr value)
        {
            return new CommonNameGroupWarningList(value);
        }
    }
}
