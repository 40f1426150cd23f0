/*
 * Exposes a native list of galenic forms through the generic list base. It gives the base the
 * native item, count and release functions and wraps each item handle as a GalenicForm.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class GalenicFormList : AbstractDalverexList<GalenicForm>
	{
		[DllImport ("dorroro")]
		internal static extern IntPtr GalenicFormList_getItem(IntPtr list, Int32 index);

		[DllImport ("dorroro")]
		internal static extern Int32 GalenicFormList_getCount(IntPtr list);

		[DllImport ("dorroro")]
		internal static extern void GalenicFormList_release(IntPtr list);

		internal GalenicFormList(IntPtr pointer) : base(pointer, GalenicFormList_getItem, GalenicFormList_getCount, GalenicFormList_release)
		{
		}

		internal override GalenicForm GetInstance (System.IntPtr value)
		{
			return new GalenicForm(value);
		}
	}
}
