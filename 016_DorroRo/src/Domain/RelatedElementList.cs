/*
 * Presents a native list of RelatedElement records as a typed managed list. The base list receives
 * dorroro.dll's item, count and release exports.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {

    public class RelatedElementList : AbstractDalverexList<RelatedElement> {

        [DllImport("dorroro.dll", EntryPoint = "RelatedElementList_getItem")]
        internal static extern IntPtr RelatedElementList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "RelatedElementList_getCount")]
        internal static extern int RelatedElementList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "RelatedElementList_release")]
        internal static extern void RelatedElementList_release(IntPtr list);


        internal RelatedElementList(IntPtr pointer) : base(pointer, RelatedElementList_getItem, RelatedElementList_getCount, RelatedElementList_release) {
        }

        internal override RelatedElement GetInstance(IntPtr value) {
            // Each item pointer is wrapped in a new RelatedElement.
            return new RelatedElement(value);
        }
    }
}
