/*
 * Presents a native list of RestrictedPrescription records as a typed managed list. The base list
 * receives dorroro.dll's item, count and release exports.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {

    public class RestrictedPrescriptionList : AbstractDalverexList<RestrictedPrescription> {

        [DllImport("dorroro.dll", EntryPoint = "RestrictedPrescriptionList_getItem")]
        internal static extern IntPtr RestrictedPrescriptionList_getItem(IntPtr list, int index);

        [DllImport("dorroro.dll", EntryPoint = "RestrictedPrescriptionList_getCount")]
        internal static extern int RestrictedPrescriptionList_getCount(IntPtr list);

        [DllImport("dorroro.dll", EntryPoint = "RestrictedPrescriptionList_release")]
        internal static extern void RestrictedPrescriptionList_release(IntPtr list);


        internal RestrictedPrescriptionList(IntPtr pointer) : base(pointer, RestrictedPrescriptionList_getItem, RestrictedPrescriptionList_getCount, RestrictedPrescriptionList_release) {
        }

        internal override RestrictedPrescription GetInstance(IntPtr value) {
            // Each item pointer is wrapped in a new RestrictedPrescription.
            return new RestrictedPrescription(value);
        }
    }
}
