/*
 * Pairs a native comment string with a native warning. Comment copies the ANSI text, and Warning
 * fetches the warning pointer anew on each read and wraps it. The couple's own native object is
 * released by Dispose or by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

using DorroRo.Domain;

namespace DorroRo.Domain {
    public class WarningCommentCouple : DalverexBean {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr WarningCommentCouple_getComment(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr WarningCommentCouple_getWarning(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void WarningCommentCouple_release(IntPtr list);

        internal WarningCommentCouple(IntPtr pointer) : base(pointer) {
            // NOP
        }

        ~WarningCommentCouple() {
            if(_pointer != IntPtr.Zero) {
                WarningCommentCouple_release(_pointer);
            }
        }

        public void Dispose() {
            WarningCommentCouple_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public string Comment {
            get {
                return Marshal.PtrToStringAnsi(WarningCommentCouple_getComment(_pointer));
            }
        }

        public Warning Warning {
            get {
                // Each read wraps the result in a new Warning, which itself releases that pointer
                // when disposed or finalized.
                IntPtr pointer = WarningCommentCouple_getWarning(_pointer);
                if (pointer != IntPtr.Zero) {
                    return new Warning(pointer);
                }
                // A zero pointer means the couple has no warning, which is reported as null.
                return null;
            }
        }
    }
}
