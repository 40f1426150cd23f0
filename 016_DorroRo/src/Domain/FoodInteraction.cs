/*
 * Wraps a native food interaction record and exposes its numeric id and its name, both read live
 * from the native object. Dispose or the finalizer frees the handle while it is still nonzero.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class FoodInteraction : DalverexBean
	{
		[DllImport ("dorroro")]
		internal static extern Int32 FoodInteraction_getId(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern IntPtr FoodInteraction_getName(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern void FoodInteraction_release(IntPtr list);

		internal FoodInteraction(IntPtr pointer) : base(pointer)
		{
		}

		~FoodInteraction()
		{
			if (_pointer != IntPtr.Zero) {
				FoodInteraction_release(_pointer);
			}
		}

		public void Dispose ()
		{
			FoodInteraction_release(_pointer);
			_pointer = IntPtr.Zero;
		}

		public Int32 Id {
			get {
				return FoodInteraction_getId(_pointer);
			}
		}

		public String Name {
			get {
				// A zero name pointer becomes a null string.
				String result = Marshal.PtrToStringAnsi(FoodInteraction_getName(_pointer));
				return result;
			}
		}
	}
}
