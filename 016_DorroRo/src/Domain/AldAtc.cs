/*
 * Wraps one native record that links an Ald to an Atc and carries a has-opinion text. The linked
 * records are fetched and wrapped anew on each read. Dispose releases the native record and zeroes
 * the pointer for the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class AldAtc: DalverexBean {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr AldAtc_getAld(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr AldAtc_getAtc(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr AldAtc_getHasOpinion(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void AldAtc_release(IntPtr list);

        internal AldAtc(IntPtr pointer): base(pointer) { }
        ~AldAtc() { if (_pointer != IntPtr.Zero) AldAtc_release(_pointer); }

        public void Dispose() {
            AldAtc_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public Ald Ald {
            get {
                // A zero pointer means there is no linked Ald, and the property yields null.
                // Otherwise it builds a new Ald wrapper on every read.
                IntPtr ptr = AldAtc_getAld(_pointer); return ptr == IntPtr.Zero ? null : new Ald(ptr);
            }
        }

        public Atc Atc {
            get {
                IntPtr ptr = AldAtc_getAtc(_pointer); return ptr == IntPtr.Zero ? null : new Atc(ptr);
            }
        }

        /// <summary>
        /// Returned as the raw native text, not converted to a bool.
        /// </summary>
        public string HasOpinion { get { return Marshal.PtrToStringAnsi(AldAtc_getHasOpinion(_pointer)); } }
    }
}
