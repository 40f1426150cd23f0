/*
 * Wraps one native Ald record and reads its code, name, id and parent id from the native object on
 * each property access. Dispose frees the native object and clears the pointer so that the
 * finalizer skips it.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain {
    public class Ald : DalverexBean {
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Ald_getCode(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int Ald_getId(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern IntPtr Ald_getName(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern int Ald_getParentId(IntPtr instance);
        [DllImport("dorroro.dll")]
        internal static extern void Ald_release(IntPtr list);

        internal Ald(IntPtr pointer): base(pointer) { }
        ~Ald() { if (_pointer != IntPtr.Zero) Ald_release(_pointer); }

        public void Dispose() {
            Ald_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        /// <summary>
        /// Text fields are copied out of a native ANSI string on every read. A zero pointer from
        /// the library becomes null.
        /// </summary>
        public string Code { get { return Marshal.PtrToStringAnsi(Ald_getCode(_pointer)); } }
        public int Id { get { return Ald_getId(_pointer); } }
        public string Name { get { return Marshal.PtrToStringAnsi(Ald_getName(_pointer)); } }
        public int ParentId { get { return Ald_getParentId(_pointer); } }
    }
}
