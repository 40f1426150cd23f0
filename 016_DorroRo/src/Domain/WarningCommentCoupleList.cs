/*
 * Typed list over native warning–comment couples. The base list receives the native getItem,
 * getCount and release functions, and GetInstance turns each item pointer into a
 * WarningCommentCouple.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class WarningCommentCoupleList : AbstractDalverexList<WarningCommentCouple> {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr WarningCommentCoupleList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int WarningCommentCoupleList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void WarningCommentCoupleList_release(IntPtr list);

        internal WarningCommentCoupleList(IntPtr pointer) : base(pointer, WarningCommentCoupleList_getItem, WarningCommentCoupleList_getCount, WarningCommentCoupleList_release) {
            // NOP
        }

        /// <summary>
        /// Called with the raw item pointer; the new wrapper's Dispose or finalizer releases it.
        /// </summary>
        internal override WarningCommentCouple GetInstance(IntPtr value) {
            return new WarningCommentCouple(value);
        }
    }
}
