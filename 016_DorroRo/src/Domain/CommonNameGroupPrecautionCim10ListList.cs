/*
 * Presents a native list of CIM-10 precaution lists as a typed managed list. The base class
 * receives the library's item, count and release functions, and GetInstance turns a raw item
 * pointer into its wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class CommonNameGroupPrecautionCim10ListList : AbstractDalverexList<CommonNameGroupPrecautionCim10List>
	{
		[DllImport("dorroro.dll")]
		internal static extern IntPtr CommonNameGroupPrecautionCim10ListList_getItem(
			IntPtr list,
			int index);
		
		[DllImport("dorroro.dll")]
		internal static extern int CommonNameGroupPrecautionCim10ListList_getCount(IntPtr list);
		
		[DllImport("dorroro.dll")]
		internal static extern void CommonNameGroupPrecautionCim10ListList_release(IntPtr list);
		
		internal CommonNameGroupPrecautionCim10ListList(IntPtr pointer)
			: base(pointer, CommonNameGroupPrecautionCim10ListList_getItem, CommonNameGroupPrecautionCim10ListList_getCount, CommonNameGroupPrecautionCim10ListList_release)
		{
		}
		
		/// <summary>
		/// Builds the item wrapper from the pointer as given; a zero pointer is not filtered out
		/// here.
		/// </summary>
		internal override CommonNameGroupPrecautionCim10List GetInstance(IntPtr value)
		{
			return new CommonNameGroupPrecautionCim10List(value);
		}
	}
}
