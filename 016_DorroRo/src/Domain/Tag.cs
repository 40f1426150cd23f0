/*
 * Wraps a native tag handle with a name and a type, both native strings read as ANSI on every
 * access. Dispose releases the handle and zeroes _pointer, so the finalizer does not release it a
 * second time.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class Tag : DalverexBean
    {
		[DllImport("dorroro.dll")]
		internal static extern IntPtr Tag_getName (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern IntPtr Tag_getType (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern void Tag_release (IntPtr list);

        internal Tag(IntPtr pointer) : base(pointer) {}

        ~Tag() {
            if(_pointer != IntPtr.Zero) Tag_release(_pointer);
        }

        public void Dispose() {
            Tag_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public string Name { get { return Marshal.PtrToStringAnsi(Tag_getName(_pointer)); } }

        public string Type { get { return Marshal.PtrToStringAnsi(Tag_getType(_pointer)); } }        
    }
}
