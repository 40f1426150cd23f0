/*
 * Typed list of Warning objects backed by a native list from dorroro.dll, whose item, count and
 * release functions are handed to the base list.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class WarningList : AbstractDalverexList<Warning> {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr WarningList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int WarningList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void WarningList_release(IntPtr list);

        internal WarningList(IntPtr pointer) : base(pointer, WarningList_getItem, WarningList_getCount, WarningList_release) {
            // NOP
        }

        /// <summary>
        /// Each item pointer becomes a Warning that releases it on Dispose or finalization.
        /// </summary>
        internal override Warning GetInstance(IntPtr value) {
            return new Warning(value);
        }
    }
}
