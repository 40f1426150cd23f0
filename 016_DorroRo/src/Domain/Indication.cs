/*
 * Wraps a native indication record whose id and name are read from the native object on every
 * access. The handle is freed by Dispose or, if Dispose never ran, by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class Indication : DalverexBean
	{
		[DllImport ("dorroro")]
		internal static extern Int32 Indication_getId(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern IntPtr Indication_getName(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern void Indication_release(IntPtr list);

		internal Indication(IntPtr pointer) : base(pointer)
		{
		}

		~Indication()
		{
			if (_pointer != IntPtr.Zero) {
				Indication_release(_pointer);
			}
		}

		public void Dispose ()
		{
			Indication_release(_pointer);
			_pointer = IntPtr.Zero;
		}

		public Int32 Id {
			get {
				return Indication_getId(_pointer);
			}
		}

		public String Name {
			get {
				// A zero name pointer yields null.
				String result = Marshal.PtrToStringAnsi(Indication_getName(_pointer));
				return result;
			}
		}
	}
}
