/*
 * Typed list over a native Dalverex list. The constructor gives the base list the native item,
 * count and release entry points, and each item pointer becomes a Dalverex.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class DalverexList : AbstractDalverexList<Dalverex> {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr DalverexList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int DalverexList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void DalverexList_release(IntPtr list);

        /// <summary>
        /// The three static entry points must belong to the same native list type as the pointer
        /// passed in.
        /// </summary>
        internal DalverexList(IntPtr pointer) : base(pointer, DalverexList_getItem, DalverexList_getCount, DalverexList_release) {
            // NOP
        }

        /// <summary>
        /// Wraps each native item pointer in a Dalverex that manages its own release.
        /// </summary>
        internal override Dalverex GetInstance(IntPtr value) {
            return new Dalverex(value);
        }
    }
}
