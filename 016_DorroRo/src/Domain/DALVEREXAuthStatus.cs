/*
 * Wraps a native auth status object held in the inherited _pointer and reads its message, status
 * code and success flag through dorroro.dll calls. The native object is released either by Dispose
 * or, if the pointer is still set, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class DALVEREXAuthStatus : DalverexBean {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr DALVEREXAuthStatus_getMessage(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int DALVEREXAuthStatus_getStatusCode(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern char DALVEREXAuthStatus_isSuccessful(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void DALVEREXAuthStatus_release(IntPtr list);

        internal DALVEREXAuthStatus(IntPtr pointer) : base(pointer) {
            // NOP
        }

        ~DALVEREXAuthStatus() {
            if(_pointer != IntPtr.Zero) {
                DALVEREXAuthStatus_release(_pointer);
            }
        }

        /// <summary>
        /// Releases the native object and then zeroes the pointer, so the finalizer does not
        /// release it a second time. Any property read after this passes a zero pointer to native
        /// code.
        /// </summary>
        public void Dispose() {
            DALVEREXAuthStatus_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public string Message {
            get {
                return Marshal.PtrToStringAnsi(DALVEREXAuthStatus_getMessage(_pointer));
            }
        }

        public int StatusCode {
            get {
                return DALVEREXAuthStatus_getStatusCode(_pointer);
            }
        }

        public bool Successful {
            get {
                // The native flag comes back as a char, and any nonzero value maps to true.
                return DALVEREXAuthStatus_isSuccessful(_pointer) != 0;
            }
        }
    }
}
