/*
 * Wraps a native typed-indication handle whose comment, id, name and type come from dorroro.dll on
 * each property read, with the three text values read as ANSI strings. Dispose releases the handle
 * and zeroes _pointer; the finalizer releases only a non-zero handle, so it does nothing after
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class TypedIndication : DalverexBean
    {
		[DllImport("dorroro.dll")]
		internal static extern IntPtr TypedIndication_getComment (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern int TypedIndication_getId (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern IntPtr TypedIndication_getName (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern IntPtr TypedIndication_getType (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern void TypedIndication_release (IntPtr list);

        internal TypedIndication(IntPtr pointer) : base(pointer) {}

        ~TypedIndication() {
            if(_pointer != IntPtr.Zero) TypedIndication_release(_pointer);
        }

        public void Dispose() {
            TypedIndication_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public string Comment { get { return Marshal.PtrToStringAnsi(TypedIndication_getComment(_pointer)); } }

        public int Id { get { return TypedIndication_getId(_pointer); } }

        public string Name { get { return Marshal.PtrToStringAnsi(TypedIndication_getName(_pointer)); } }

        /// <summary>
        /// Type is a plain string here, not an enum. It carries whatever text the native side
        /// returns, or null for a zero pointer.
        /// </summary>
        public string Type { get { return Marshal.PtrToStringAnsi(TypedIndication_getType(_pointer)); } }        
    }
}
