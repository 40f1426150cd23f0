/*
 * Wraps a native restricted-prescription record and exposes its code, id, name, a numeric duration
 * and the unit of that duration. Each property calls the matching dorroro.dll getter on every
 * read, and the unit comes back as a PosologyUnit object. The native record is freed by Dispose
 * or, if Dispose is never called, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {

    public class RestrictedPrescription: DalverexBean {

        [DllImport("dorroro.dll", EntryPoint = "RestrictedPrescription_getCode")]
        internal static extern IntPtr RestrictedPrescription_getCode(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "RestrictedPrescription_getDuration")]
        internal static extern int RestrictedPrescription_getDuration(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "RestrictedPrescription_getDurationUnit")]
        internal static extern IntPtr RestrictedPrescription_getDurationUnit(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "RestrictedPrescription_getId")]
        internal static extern int RestrictedPrescription_getId(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "RestrictedPrescription_getName")]
        internal static extern IntPtr RestrictedPrescription_getName(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "RestrictedPrescription_release")]
        internal static extern void RestrictedPrescription_release(IntPtr list);

        internal RestrictedPrescription(IntPtr pointer) : base(pointer) {}

        /// <summary>
        /// The release runs only while the pointer is still set, so a disposed instance is skipped.
        /// </summary>
        ~RestrictedPrescription() {
            if (_pointer != IntPtr.Zero) {
                RestrictedPrescription_release(_pointer);
            }
        }

        public void Dispose() {
            RestrictedPrescription_release(_pointer);
            // Zeroing the pointer hands the finalizer the signal that the record is already gone.
            _pointer = IntPtr.Zero;
        }

        
        public string Code { 
            get {
				// The code is read as an ANSI string and is null when the native pointer is zero.
				return Marshal.PtrToStringAnsi(RestrictedPrescription_getCode(_pointer));
            }
        }
        
        public int Duration { 
            get {
                // This is a bare number. Its meaning depends on DurationUnit, so the two should be
                // read together; for example, a duration of 3 is interpreted only through the unit
                // object.
                return RestrictedPrescription_getDuration(_pointer);
            }
        }
        
        public PosologyUnit DurationUnit { 
            get {
				// A zero pointer means no unit is set, and the property returns null. Otherwise a
				// new PosologyUnit wraps the native pointer on each read.
				IntPtr result = RestrictedPrescription_getDurationUnit(_pointer);
				return result != IntPtr.Zero ? new PosologyUnit(result) : null;
            }
        }
        
        public int Id { 
            get {
                return RestrictedPrescription_getId(_pointer);
            }
        }

        public string Name { 
            get {
				// The name is marshalled as ANSI text, with null for a zero pointer.
				return Marshal.PtrToStringAnsi(RestrictedPrescription_getName(_pointer));
            }
        }
    }
}
