/*
 * Presents a native list of side-effect records as a typed managed list. The constructor gives the
 * base class the library's item, count and release functions, and GetInstance wraps each raw item
 * pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class CommonNameGroupSideEffectList : AbstractDalverexList<CommonNameGroupSideEffect>
	{
		[DllImport("dorroro.dll")]
		internal static extern IntPtr CommonNameGroupSideEffectList_getItem(
			IntPtr list,
			int index);
		
		[DllImport("dorroro.dll")]
		internal static extern int CommonNameGroupSideEffectList_getCount(IntPtr list);
		
		[DllImport("dorroro.dll")]
		internal static extern void CommonNameGroupSideEffectList_release(IntPtr list);
		
		internal CommonNameGroupSideEffectList(IntPtr pointer)
			: base(pointer, CommonNameGroupSideEffectList_getItem, CommonNameGroupSideEffectList_getCount, CommonNameGroupSideEffectList_release)
		{
		}
		
		/// <summary>
		/// Wraps the pointer as given in a new CommonNameGroupSideEffect; no zero check is done
		/// here.
		/// </summary>
		internal override CommonNameGroupSideEffect GetInstance(IntPtr value)
		{
			return new CommonNameGroupSideEffect(value);
		}
	}
}
