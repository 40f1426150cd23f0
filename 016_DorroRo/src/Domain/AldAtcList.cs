/*
 * Exposes a native list of AldAtc items through the shared list base, using this list type's item,
 * count and release entry points.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class AldAtcList : AbstractDalverexList<AldAtc> {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr AldAtcList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int AldAtcList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void AldAtcList_release(IntPtr list);

        internal AldAtcList(IntPtr pointer)
            : base(pointer, AldAtcList_getItem, AldAtcList_getCount, AldAtcList_release) { }

        /// <summary>
        /// Wraps each item pointer in a new AldAtc.
        /// </summary>
        internal override AldAtc GetInstance(IntPtr value) { return new AldAtc(value); }
    }
}
