/*
 * Presents a native list of RelatedRecoSource records as a typed managed list. It hands
 * dorroro.dll's item, count and release functions to the base list.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {

    public class RelatedRecoSourceList : AbstractDalverexList<RelatedRecoSource> {

        [DllImport("dorroro.dll", EntryPoint = "RelatedRecoSourceList_getItem")]
        internal static extern IntPtr RelatedRecoSourceList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "RelatedRecoSourceList_getCount")]
        internal static extern int RelatedRecoSourceList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "RelatedRecoSourceList_release")]
        internal static extern void RelatedRecoSourceList_release(IntPtr list);


        internal RelatedRecoSourceList(IntPtr pointer) : base(pointer, RelatedRecoSourceList_getItem, RelatedRecoSourceList_getCount, RelatedRecoSourceList_release) {
        }

        internal override RelatedRecoSource GetInstance(IntPtr value) {
            // Each item pointer is wrapped in a new RelatedRecoSource.
            return new RelatedRecoSource(value);
        }
    }
}
