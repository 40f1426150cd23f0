/*
 * Presents a native list of precaution lists as a typed managed list. The base class gets the
 * library's item, count and release functions, and GetInstance wraps each item pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class CommonNameGroupPrecautionListList : AbstractDalverexList<CommonNameGroupPrecautionList>
	{
		[DllImport("dorroro.dll")]
		internal static extern IntPtr CommonNameGroupPrecautionListList_getItem(
			IntPtr list,
			int index);
		
		[DllImport("dorroro.dll")]
		internal static extern int CommonNameGroupPrecautionListList_getCount(IntPtr list);
		
		[DllImport("dorroro.dll")]
		internal static extern void CommonNameGroupPrecautionListList_release(IntPtr list);
		
		internal CommonNameGroupPrecautionListList(IntPtr pointer)
			: base(pointer, CommonNameGroupPrecautionListList_getItem, CommonNameGroupPrecautionListList_getCount, CommonNameGroupPrecautionListList_release)
		{
		}
		
		/// <summary>
		/// Wraps the given pointer as is; it is not checked against zero.
		/// </summary>
		internal override CommonNameGroupPrecautionList GetInstance(IntPtr value)
		{
			return new CommonNameGroupPrecautionList(value);
		}
	}
}
