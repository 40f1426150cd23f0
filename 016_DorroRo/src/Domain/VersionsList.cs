/*
 * Typed list over native version records, built from the VersionsList entry points in dorroro.dll.
 * GetInstance wraps each item pointer in a Versions object.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class VersionsList : AbstractDalverexList<Versions> {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr VersionsList_getItem(IntPtr list, int index);
        [DllImport("dorroro.dll")]
        internal static extern int VersionsList_getCount(IntPtr list);
        [DllImport("dorroro.dll")]
        internal static extern void VersionsList_release(IntPtr list);

        internal VersionsList(IntPtr pointer) : base(pointer, VersionsList_getItem, VersionsList_getCount, VersionsList_release) {
            // NOP
        }

        /// <summary>
        /// Each call makes a new wrapper with its own finalizer that releases the item pointer.
        /// </summary>
        internal override Versions GetInstance(IntPtr value) {
            return new Versions(value);
        }
    }
}
