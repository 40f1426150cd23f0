/*
 * Wraps one native warning record, exposing its id and its ANSI name through dorroro.dll. The
 * record is released by Dispose or, if the pointer is still set, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class Warning : DalverexBean {
        [DllImport("dorroro.dll")]
        internal static extern int Warning_getId(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Warning_getName(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void Warning_release(IntPtr list);

        internal Warning(IntPtr pointer) : base(pointer) {
            // NOP
        }

        ~Warning() {
            if(_pointer != IntPtr.Zero) {
                Warning_release(_pointer);
            }
        }

        /// <summary>
        /// Zeroing the pointer after release keeps the finalizer from releasing the same record a
        /// second time.
        /// </summary>
        public void Dispose() {
            Warning_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public int Id {
            get {
                return Warning_getId(_pointer);
            }
        }

        public string Name {
            get {
                return Marshal.PtrToStringAnsi(Warning_getName(_pointer));
            }
        }
    }
}
