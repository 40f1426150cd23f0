/*
 * Wraps a native facet value handle. The drug count and the text are read through native getters
 * on every access, and the handle is released through Dispose or, if Dispose never ran, through
 * the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class FacetValueDto : DalverexBean
	{
		[DllImport ("dorroro")]
		internal static extern Int32 FacetValueDto_getDrugCount(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern IntPtr FacetValueDto_getValue(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern void FacetValueDto_release(IntPtr list);

		internal FacetValueDto(IntPtr pointer) : base(pointer)
		{
		}

		~FacetValueDto()
		{
			if (_pointer != IntPtr.Zero) {
				FacetValueDto_release(_pointer);
			}
		}

		public void Dispose ()
		{
			FacetValueDto_release(_pointer);
			// Zeroing the handle makes the finalizer skip its release later.
			_pointer = IntPtr.Zero;
		}

		public Int32 DrugCount {
			get {
				return FacetValueDto_getDrugCount(_pointer);
			}
		}

		public String Value {
			get {
				String result = Marshal.PtrToStringAnsi(FacetValueDto_getValue(_pointer));
				return result;
			}
		}
	}
}
