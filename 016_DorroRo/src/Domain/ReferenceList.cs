/*
 * Presents a native list of Reference records as a typed managed list, giving the base class the
 * exported item, count and release functions from dorroro.dll.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {

    public class ReferenceList : AbstractDalverexList<Reference> {

        [DllImport("dorroro.dll", EntryPoint = "ReferenceList_getItem")]
        internal static extern IntPtr ReferenceList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "ReferenceList_getCount")]
        internal static extern int ReferenceList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "ReferenceList_release")]
        internal static extern void ReferenceList_release(IntPtr list);


        internal ReferenceList(IntPtr pointer) : base(pointer, ReferenceList_getItem, ReferenceList_getCount, ReferenceList_release) {
        }

        internal override Reference GetInstance(IntPtr value) {
            // Each raw item pointer from the base is wrapped in a new Reference.
            return new Reference(value);
        }
    }
}
