/*
 * Presents a native list of RefundIndication records as a typed managed list. The exported item,
 * count and release functions from dorroro.dll are passed to the base list.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {

    public class RefundIndicationList : AbstractDalverexList<RefundIndication> {

        [DllImport("dorroro.dll", EntryPoint = "RefundIndicationList_getItem")]
        internal static extern IntPtr RefundIndicationList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "RefundIndicationList_getCount")]
        internal static extern int RefundIndicationList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "RefundIndicationList_release")]
        internal static extern void RefundIndicationList_release(IntPtr list);


        internal RefundIndicationList(IntPtr pointer) : base(pointer, RefundIndicationList_getItem, RefundIndicationList_getCount, RefundIndicationList_release) {
        }

        internal override RefundIndication GetInstance(IntPtr value) {
            // The base hands each item pointer to this method, which wraps it in a new
            // RefundIndication.
            return new RefundIndication(value);
        }
    }
}
