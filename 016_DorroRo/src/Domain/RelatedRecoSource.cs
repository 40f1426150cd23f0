/*
 * Wraps a native related recommendation-source record with an integer id and a type string, both
 * fetched from dorroro.dll whenever a property is read. The record is released by Dispose or, as a
 * fallback, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {

    public class RelatedRecoSource: DalverexBean {

        [DllImport("dorroro.dll", EntryPoint = "RelatedRecoSource_getId")]
        internal static extern int RelatedRecoSource_getId(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "RelatedRecoSource_getType")]
        internal static extern IntPtr RelatedRecoSource_getType(IntPtr instance);

        [DllImport("dorroro.dll", EntryPoint = "RelatedRecoSource_release")]
        internal static extern void RelatedRecoSource_release(IntPtr list);

        internal RelatedRecoSource(IntPtr pointer) : base(pointer) {}

        /// <summary>
        /// The finalizer releases the record only when the pointer is non-zero, which is no longer
        /// the case after Dispose.
        /// </summary>
        ~RelatedRecoSource() {
            if (_pointer != IntPtr.Zero) {
                RelatedRecoSource_release(_pointer);
            }
        }

        public void Dispose() {
            RelatedRecoSource_release(_pointer);
            // Setting the pointer to zero marks the record as released so that the finalizer does
            // not free it twice.
            _pointer = IntPtr.Zero;
        }

        
        public int Id { 
            get {
                return RelatedRecoSource_getId(_pointer);
            }
        }

        public string Type { 
            get {
				// The string is marshalled as ANSI and comes back null for a zero pointer.
				return Marshal.PtrToStringAnsi(RelatedRecoSource_getType(_pointer));
            }
        }
    }
}
