/*
 * Wraps a native dorroro.dll object holding a precaution list and a homogeneity flag, both read
 * through the stored handle. Each read calls into the library and wraps the result anew. The
 * handle is released by Dispose or by the finalizer when Dispose was not called.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class CommonNameGroupPrecautionList : DalverexBean
	{
		[DllImport("dorroro.dll")]
		internal static extern IntPtr CommonNameGroupPrecautionList_getPrecautions(IntPtr instance);
		
		[DllImport("dorroro.dll")]
		internal static extern char CommonNameGroupPrecautionList_isHomogeneous(IntPtr instance);
		
		[DllImport("dorroro.dll")]
		internal static extern void CommonNameGroupPrecautionList_release(IntPtr list);
		
		internal CommonNameGroupPrecautionList(IntPtr pointer) : base(pointer)
		{
		}
		
		~CommonNameGroupPrecautionList()
		{
			// Dispose zeroes the handle, so this test prevents a second release.
			if (_pointer != IntPtr.Zero) {
				CommonNameGroupPrecautionList_release(_pointer);
			}
		}
		
		public void Dispose()
		{
			CommonNameGroupPrecautionList_release(_pointer);
			_pointer = IntPtr.Zero;
		}
		
		#region property Precautions ( Readonly )
		/// <summary>
		/// Returns a new PrecautionList on each access, built on the pointer returned by the native
		/// call.
		/// </summary>
		public PrecautionList Precautions {
			get {
				return new DorroRo.Domain.PrecautionList(
					CommonNameGroupPrecautionList_getPrecautions(_pointer));
			}
		}
		#endregion
		
		#region property Homogeneous ( Readonly )
		public bool Homogeneous {
			get {
				// Any nonzero char from the library becomes true.
				return (CommonNameGroupPrecautionList_isHomogeneous(_pointer) > 0);
			}
		}
		#endregion
	}
}
