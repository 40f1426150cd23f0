/*
 * Wraps a native dorroro.dll object that holds a posology unit list and a homogeneity flag, which
 * are reached through the stored handle. Each property read calls the library again and builds a
 * fresh wrapper rather than caching. The handle is released by Dispose or, failing that, by the
 * finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class CommonNameGroupPosologyUnitList : DalverexBean
	{
		[DllImport("dorroro.dll")]
		internal static extern IntPtr CommonNameGroupPosologyUnitList_getPosologyUnits(IntPtr instance);
		
		[DllImport("dorroro.dll")]
		internal static extern char CommonNameGroupPosologyUnitList_isHomogeneous(IntPtr instance);
		
		[DllImport("dorroro.dll")]
		internal static extern void CommonNameGroupPosologyUnitList_release(IntPtr list);
		
		internal CommonNameGroupPosologyUnitList(IntPtr pointer) : base(pointer)
		{
		}
		
		~CommonNameGroupPosologyUnitList()
		{
			// Dispose sets the handle to IntPtr.Zero, so this check stops the finalizer from
			// releasing a handle that was already released.
			if (_pointer != IntPtr.Zero) {
				CommonNameGroupPosologyUnitList_release(_pointer);
			}
		}
		
		public void Dispose()
		{
			CommonNameGroupPosologyUnitList_release(_pointer);
			_pointer = IntPtr.Zero;
		}
		
		#region property PosologyUnits ( Readonly )
		/// <summary>
		/// Every read returns a new PosologyUnitList around the pointer the library returns at that
		/// moment.
		/// </summary>
		public PosologyUnitList PosologyUnits {
			get {
				return new DorroRo.Domain.PosologyUnitList(
					CommonNameGroupPosologyUnitList_getPosologyUnits(_pointer));
			}
		}
		#endregion
		
		#region property Homogeneous ( Readonly )
		public bool Homogeneous {
			get {
				// The library returns a char; any nonzero value reads as true, so only '\0' gives
				// false.
				return (CommonNameGroupPosologyUnitList_isHomogeneous(_pointer) > 0);
			}
		}
		#endregion
	}
}
