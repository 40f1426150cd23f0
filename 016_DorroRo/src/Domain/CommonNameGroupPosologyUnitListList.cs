/*
 * Presents a native list of posology-unit lists as a typed managed list. The constructor gives the
 * base class the library's item, count and release functions, and GetInstance wraps each item
 * pointer it is handed.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class CommonNameGroupPosologyUnitListList : AbstractDalverexList<CommonNameGroupPosologyUnitList>
	{
		[DllImport("dorroro.dll")]
		internal static extern IntPtr CommonNameGroupPosologyUnitListList_getItem(
			IntPtr list,
			int index);
		
		[DllImport("dorroro.dll")]
		internal static extern int CommonNameGroupPosologyUnitListList_getCount(IntPtr list);
		
		[DllImport("dorroro.dll")]
		internal static extern void CommonNameGroupPosologyUnitListList_release(IntPtr list);
		
		internal CommonNameGroupPosologyUnitListList(IntPtr pointer)
			: base(pointer, CommonNameGroupPosologyUnitListList_getItem, CommonNameGroupPosologyUnitListList_getCount, CommonNameGroupPosologyUnitListList_release)
		{
		}
		
		/// <summary>
		/// Wraps the pointer exactly as given, with no zero check, in a new
		/// CommonNameGroupPosologyUnitList.
		/// </summary>
		internal override CommonNameGroupPosologyUnitList GetInstance(IntPtr value)
		{
			return new CommonNameGroupPosologyUnitList(value);
		}
	}
}
