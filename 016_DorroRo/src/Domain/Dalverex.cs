/*
 * Managed view of one native Dalverex record: code and name come back as ANSI strings and the id
 * as an int. The native record is released once, by Dispose or, if Dispose never ran, by the
 * finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class Dalverex : DalverexBean {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Dalverex_getCode(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int Dalverex_getId(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Dalverex_getName(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void Dalverex_release(IntPtr list);

        internal Dalverex(IntPtr pointer) : base(pointer) {
            // NOP
        }

        ~Dalverex() {
            if(_pointer != IntPtr.Zero) {
                Dalverex_release(_pointer);
            }
        }

        /// <summary>
        /// Zeroing the pointer after release stops the finalizer from freeing the same record
        /// again.
        /// </summary>
        public void Dispose() {
            Dalverex_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public string Code {
            get {
                // PtrToStringAnsi copies the native text into a new managed string and yields null
                // for a zero pointer.
                return Marshal.PtrToStringAnsi(Dalverex_getCode(_pointer));
            }
        }

        public int Id {
            get {
                return Dalverex_getId(_pointer);
            }
        }

        public string Name {
            get {
                return Marshal.PtrToStringAnsi(Dalverex_getName(_pointer));
            }
        }
    }
}
