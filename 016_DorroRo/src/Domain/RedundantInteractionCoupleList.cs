/*
 * Exposes a native list of RedundantInteractionCouple items held by dorroro.dll as a typed managed
 * list. It hands the base class the exported functions that read an item by index, read the count
 * and release the list, and it wraps each raw item pointer in a RedundantInteractionCouple.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {

    public class RedundantInteractionCoupleList : AbstractDalverexList<RedundantInteractionCouple> {

        [DllImport("dorroro.dll", EntryPoint = "RedundantInteractionCoupleList_getItem")]
        internal static extern IntPtr RedundantInteractionCoupleList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "RedundantInteractionCoupleList_getCount")]
        internal static extern int RedundantInteractionCoupleList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "RedundantInteractionCoupleList_release")]
        internal static extern void RedundantInteractionCoupleList_release(IntPtr list);


        /// <summary>
        /// The constructor is internal, so only this assembly wraps pointers from the native
        /// library. The three method groups become the base list's item, count and release
        /// accessors.
        /// </summary>
        internal RedundantInteractionCoupleList(IntPtr pointer) : base(pointer, RedundantInteractionCoupleList_getItem, RedundantInteractionCoupleList_getCount, RedundantInteractionCoupleList_release) {
        }

        internal override RedundantInteractionCouple GetInstance(IntPtr value) {
            // A new wrapper is built around whichever item pointer the base passes in.
            return new RedundantInteractionCouple(value);
        }
    }
}
