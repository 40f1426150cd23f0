/*
 * Exposes a native list of Ald records through the shared list base, wired to this list type's
 * item, count and release entry points.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class AldList : AbstractDalverexList<Ald> {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr AldList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int AldList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void AldList_release(IntPtr list);

        internal AldList(IntPtr pointer): base(pointer, AldList_getItem, AldList_getCount, AldList_release) { }

        /// <summary>
        /// Wraps each item pointer in a new Ald.
        /// </summary>
        internal override Ald GetInstance(IntPtr value) { return new Ald(value); }
    }
}
