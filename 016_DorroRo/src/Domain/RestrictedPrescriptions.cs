/*
 * Groups three native lists under one record: the restricted prescriptions, the specialist centers
 * and the specialists. Each property asks dorroro.dll for the list pointer and wraps it in the
 * matching list type. The record itself is released by Dispose or, as a fallback, by the
 * finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {

    public class RestrictedPrescriptions: DalverexBean {

        [DllImport("dorroro.dll", EntryPoint = "RestrictedPrescriptions_getPrescriptionsRestricted")]
        internal static extern IntPtr RestrictedPrescriptions_getPrescriptionsRestricted(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "RestrictedPrescriptions_getSpecialistCenters")]
        internal static extern IntPtr RestrictedPrescriptions_getSpecialistCenters(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "RestrictedPrescriptions_getSpecialists")]
        internal static extern IntPtr RestrictedPrescriptions_getSpecialists(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "RestrictedPrescriptions_release")]
        internal static extern void RestrictedPrescriptions_release(IntPtr list);

        internal RestrictedPrescriptions(IntPtr pointer) : base(pointer) {}

        /// <summary>
        /// The finalizer releases the record only while the pointer is non-zero.
        /// </summary>
        ~RestrictedPrescriptions() {
            if (_pointer != IntPtr.Zero) {
                RestrictedPrescriptions_release(_pointer);
            }
        }

        public void Dispose() {
            RestrictedPrescriptions_release(_pointer);
            // After Dispose zeroes the pointer, the finalizer skips the release.
            _pointer = IntPtr.Zero;
        }

        
        public RestrictedPrescriptionList PrescriptionsRestricted { 
            get {
				// Unlike the single-object getters, this one wraps the returned pointer as is and
				// never returns null. A new list wrapper is created on every read.
				return new RestrictedPrescriptionList(RestrictedPrescriptions_getPrescriptionsRestricted(_pointer));
            }
        }

        public SpecialistCenterList SpecialistCenters { 
            get {
				// This uses the same pattern, building a fresh SpecialistCenterList from whatever
				// pointer the native getter returns.
				return new SpecialistCenterList(RestrictedPrescriptions_getSpecialistCenters(_pointer));
            }
        }

        public SpecialistList Specialists { 
            get {
				// This uses the same pattern, building a fresh SpecialistList from the native
				// pointer without a zero check.
				return new SpecialistList(RestrictedPrescriptions_getSpecialists(_pointer));
            }
        }
    }
}
