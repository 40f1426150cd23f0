/*
 * Wraps a native related-element record holding an integer id and a type string, both read from
 * dorroro.dll on every property access. The native record is released by Dispose or, if Dispose is
 * never called, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {

    public class RelatedElement: DalverexBean {

        [DllImport("dorroro.dll", EntryPoint = "RelatedElement_getId")]
        internal static extern int RelatedElement_getId(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "RelatedElement_getType")]
        internal static extern IntPtr RelatedElement_getType(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "RelatedElement_release")]
        internal static extern void RelatedElement_release(IntPtr list);

        internal RelatedElement(IntPtr pointer) : base(pointer) {}

        /// <summary>
        /// The release runs only if Dispose has not already zeroed the pointer.
        /// </summary>
        ~RelatedElement() {
            if (_pointer != IntPtr.Zero) {
                RelatedElement_release(_pointer);
            }
        }

        public void Dispose() {
            RelatedElement_release(_pointer);
            // Clearing the pointer stops the finalizer from releasing it again.
            _pointer = IntPtr.Zero;
        }

        
        public int Id { 
            get {
                return RelatedElement_getId(_pointer);
            }
        }

        public string Type { 
            get {
				// The type is read as an ANSI string and is null if the native getter returns a
				// zero pointer.
				return Marshal.PtrToStringAnsi(RelatedElement_getType(_pointer));
            }
        }
    }
}
