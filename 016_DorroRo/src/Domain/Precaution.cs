/*
 * Wraps a native precaution record from dorroro.dll. Its id and two text fields are read through
 * exported getters on each property access. The handle is released through Dispose or, if Dispose
 * was not called, through the finalizer.
 */
using System.Runtime.InteropServices;

namespace DorroRo.Domain {	public class Precaution : DalverexBean {
		[DllImport("dorroro.dll", EntryPoint="Precaution_getComment")]
		internal static extern System.IntPtr Precaution_getComment(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="Precaution_getId")]
		internal static extern int Precaution_getId(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="Precaution_getName")]
		internal static extern System.IntPtr Precaution_getName(System.IntPtr instance);
		[DllImport("dorroro.dll", EntryPoint="Precaution_release")]
		internal static extern void Precaution_release(System.IntPtr list);
		internal Precaution(System.IntPtr pointer) : base(pointer) {}
		~Precaution() {
			if (_pointer != System.IntPtr.Zero) {
				Precaution_release(_pointer);
			}
		}
		public void Dispose() {
			Precaution_release(_pointer);
			// Zeroing the handle after release makes the finalizer's check skip a second release.
			_pointer = System.IntPtr.Zero;
		}
		public string Comment {
			get {
				// Comment and Name are null whenever the native getter returns a zero pointer.
				return Marshal.PtrToStringAnsi(Precaution_getComment(_pointer));
			}
		}
		public int Id {
			get {
				return Precaution_getId(_pointer);
			}
		}
		public string Name {
			get {
				return Marshal.PtrToStringAnsi(Precaution_getName(_pointer));
			}
		}
	}
}
