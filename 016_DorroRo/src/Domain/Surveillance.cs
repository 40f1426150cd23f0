/*
 * Wraps a native surveillance handle that exposes an id and a name, both read from dorroro.dll on
 * each access. Dispose releases the handle and zeroes _pointer, so the finalizer's non-zero check
 * skips a second release.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
    public class Surveillance : DalverexBean
    {
		[DllImport("dorroro.dll")]
		internal static extern int Surveillance_getId (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern IntPtr Surveillance_getName (IntPtr instance);

		[DllImport("dorroro.dll")]
		internal static extern void Surveillance_release (IntPtr list);

        internal Surveillance(IntPtr pointer) : base(pointer) {}

        ~Surveillance() {
            if(_pointer != IntPtr.Zero) Surveillance_release(_pointer);
        }

        public void Dispose() {
            Surveillance_release(_pointer);
            _pointer = IntPtr.Zero;
        }

        public int Id { get { return Surveillance_getId(_pointer); } }

        /// <summary>
        /// A zero pointer from the native side yields a null Name.
        /// </summary>
        public string Name { get { return Marshal.PtrToStringAnsi(Surveillance_getName(_pointer)); } }        
    }
}
