/*
 * Exposes a native list of Alert items through the shared list base, using this list type's item,
 * count and release entry points.
 */
using System;
using System.Runtime.InteropServices;
namespace DorroRo.Domain {
    public class AlertList : AbstractDalverexList<Alert> {

        [DllImport("dorroro.dll")]
        internal static extern IntPtr AlertList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int AlertList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void AlertList_release(IntPtr list);

        internal AlertList(IntPtr pointer): base(pointer, AlertList_getItem, AlertList_getCount, AlertList_release) { }

        /// <summary>
        /// Wraps each item pointer in a new Alert, which has its own release handling.
        /// </summary>
        internal override Alert GetInstance(IntPtr value) { return new Alert(value); }
    }
}
