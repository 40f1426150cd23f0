/*
 * Wraps one native reference record from dorroro.dll and reads its date, name and type through
 * exported getters each time a property is read. The native record is released either by Dispose,
 * which then zeroes the pointer, or by the finalizer if Dispose was never called.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {

    public class Reference: DalverexBean {

        [DllImport("dorroro.dll", EntryPoint = "Reference_getReferenceDate")]
        internal static extern long Reference_getReferenceDate(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "Reference_getReferenceName")]
        internal static extern IntPtr Reference_getReferenceName(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "Reference_getReferenceType")]
        internal static extern IntPtr Reference_getReferenceType(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "Reference_release")]
        internal static extern void Reference_release(IntPtr list);

        internal Reference(IntPtr pointer) : base(pointer) {}

        /// <summary>
        /// The finalizer releases the native record only while the pointer is still set, so it does
        /// nothing after Dispose.
        /// </summary>
        ~Reference() {
            if (_pointer != IntPtr.Zero) {
                Reference_release(_pointer);
            }
        }

        public void Dispose() {
            Reference_release(_pointer);
            // Zeroing the pointer is what keeps the finalizer from releasing the same record a
            // second time.
            _pointer = IntPtr.Zero;
        }

        
        public DateTime ReferenceDate { 
            get {
				// The native value counts seconds since the Unix epoch in UTC. For example, 86400
				// becomes exactly one day past the epoch, with Kind set to Utc.
				long result = Reference_getReferenceDate(_pointer);
				if (result != 0) {
					return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc) + TimeSpan.FromSeconds(result);
				} else {
					// Zero means no date and maps to default(DateTime), which is DateTime.MinValue
					// with Kind Unspecified, not the epoch itself.
					return new DateTime();
				}
            }
        }

        public string ReferenceName { 
            get {
				// PtrToStringAnsi reads a null-terminated ANSI string and returns null if the
				// getter returns a zero pointer.
				return Marshal.PtrToStringAnsi(Reference_getReferenceName(_pointer));
            }
        }

        public string ReferenceType { 
            get {
				return Marshal.PtrToStringAnsi(Reference_getReferenceType(_pointer));
            }
        }
    }
}
