/*
 * Presents a native list of RestrictedPrescriptions groups as a typed managed list. It passes
 * dorroro.dll's item, count and release functions to the base list.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {

    public class RestrictedPrescriptionsList : AbstractDalverexList<RestrictedPrescriptions> {

        [DllImport("dorroro.dll", EntryPoint = "RestrictedPrescriptionsList_getItem")]
        internal static extern IntPtr RestrictedPrescriptionsList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "RestrictedPrescriptionsList_getCount")]
        internal static extern int RestrictedPrescriptionsList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "RestrictedPrescriptionsList_release")]
        internal static extern void RestrictedPrescriptionsList_release(IntPtr list);


        internal RestrictedPrescriptionsList(IntPtr pointer) : base(pointer, RestrictedPrescriptionsList_getItem, RestrictedPrescriptionsList_getCount, RestrictedPrescriptionsList_release) {
        }

        internal override RestrictedPrescriptions GetInstance(IntPtr value) {
            // Each item pointer is wrapped in a new RestrictedPrescriptions group.
            return new RestrictedPrescriptions(value);
        }
    }
}
