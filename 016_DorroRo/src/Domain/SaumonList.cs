/*
 * Presents a native list of Saumon records as a typed managed list. It hands dorroro.dll's item,
 * count and release functions to the base list.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {

    public class SaumonList : AbstractDalverexList<Saumon> {

        [DllImport("dorroro.dll", EntryPoint = "SaumonList_getItem")]
        internal static extern IntPtr SaumonList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "SaumonList_getCount")]
        internal static extern int SaumonList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "SaumonList_release")]
        internal static extern void SaumonList_release(IntPtr list);


        internal SaumonList(IntPtr pointer) : base(pointer, SaumonList_getItem, SaumonList_getCount, SaumonList_release) {
        }

        internal override Saumon GetInstance(IntPtr value) {
            // Each item pointer is wrapped in a new Saumon.
            return new Saumon(value);
        }
    }
}
