/*
 * Wraps one native allergy record and reads its id and name from the native object on each access.
 * Dispose frees the record and clears the pointer so the finalizer skips it.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class Allergy : DalverexBean {
        [DllImport("dorroro.dll")]
        internal static extern int Allergy_getId(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Allergy_getName(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void Allergy_release(IntPtr list);

        internal Allergy(IntPtr pointer): base(pointer) { }
        ~Allergy() { if (_pointer != IntPtr.Zero) Allergy_release(_pointer); }

        public void Dispose() {
            Allergy_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public int Id { get { return Allergy_getId(_pointer); } }
        /// <summary>
        /// The name is copied from native ANSI text on each read. A zero pointer gives null.
        /// </summary>
        public string Name { get { return Marshal.PtrToStringAnsi(Allergy_getName(_pointer)); } }
    }
}
