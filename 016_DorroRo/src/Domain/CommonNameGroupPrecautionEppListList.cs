/*
 * Presents a native list of EPP precaution lists as a typed managed list. The constructor passes
 * the library's item, count and release functions to the base class, and GetInstance wraps each
 * raw item pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class CommonNameGroupPrecautionEppListList : AbstractDalverexList<CommonNameGroupPrecautionEppList>
	{
		[DllImport("dorroro.dll")]
		internal static extern IntPtr CommonNameGroupPrecautionEppListList_getItem(
			IntPtr list,
			int index);
		
		[DllImport("dorroro.dll")]
		internal static extern int CommonNameGroupPrecautionEppListList_getCount(IntPtr list);
		
		[DllImport("dorroro.dll")]
		internal static extern void CommonNameGroupPrecautionEppListList_release(IntPtr list);
		
		internal CommonNameGroupPrecautionEppListList(IntPtr pointer)
			: base(pointer, CommonNameGroupPrecautionEppListList_getItem, CommonNameGroupPrecautionEppListList_getCount, CommonNameGroupPrecautionEppListList_release)
		{
		}
		
		/// <summary>
		/// Creates the item wrapper directly from the pointer, with no zero check.
		/// </summary>
		internal override CommonNameGroupPrecautionEppList GetInstance(IntPtr value)
		{
			return new CommonNameGroupPrecautionEppList(value);
		}
	}
}
