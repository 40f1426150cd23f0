/*
 * Wraps a native dorroro.dll object that holds a list of CIM-10 precaution pairs and a homogeneity
 * flag. Each property read calls the library with the stored handle and builds a new wrapper.
 * Dispose releases the handle at once, and otherwise the finalizer releases it.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class CommonNameGroupPrecautionCim10List : DalverexBean
	{
		[DllImport("dorroro.dll")]
		internal static extern IntPtr CommonNameGroupPrecautionCim10List_getPrecautions(IntPtr instance);
		
		[DllImport("dorroro.dll")]
		internal static extern char CommonNameGroupPrecautionCim10List_isHomogeneous(IntPtr instance);
		
		[DllImport("dorroro.dll")]
		internal static extern void CommonNameGroupPrecautionCim10List_release(IntPtr list);
		
		internal CommonNameGroupPrecautionCim10List(IntPtr pointer) : base(pointer)
		{
		}
		
		~CommonNameGroupPrecautionCim10List()
		{
			// Dispose zeroes the handle, so this test keeps the finalizer from releasing it twice.
			if (_pointer != IntPtr.Zero) {
				CommonNameGroupPrecautionCim10List_release(_pointer);
			}
		}
		
		public void Dispose()
		{
			CommonNameGroupPrecautionCim10List_release(_pointer);
			_pointer = IntPtr.Zero;
		}
		
		#region property Precautions ( Readonly )
		/// <summary>
		/// No result is cached: each access asks the library again and wraps the returned pointer
		/// in a new PrecautionCim10PairList.
		/// </summary>
		public PrecautionCim10PairList Precautions {
			get {
				return new DorroRo.Domain.PrecautionCim10PairList(
					CommonNameGroupPrecautionCim10List_getPrecautions(_pointer));
			}
		}
		#endregion
		
		#region property Homogeneous ( Readonly )
		public bool Homogeneous {
			get {
				return (CommonNameGroupPrecautionCim10List_isHomogeneous(_pointer) > 0);
			}
		}
		#endregion
	}
}
