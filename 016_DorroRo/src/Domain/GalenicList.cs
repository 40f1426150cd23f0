/*
 * Exposes a native list of galenic records through the generic list base. It supplies the native
 * item, count and release functions and wraps each item handle as a Galenic.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class GalenicList : AbstractDalverexList<Galenic>
	{
		[DllImport ("dorroro")]
		internal static extern IntPtr GalenicList_getItem(IntPtr list, Int32 index);

		[DllImport ("dorroro")]
		internal static extern Int32 GalenicList_getCount(IntPtr list);

		[DllImport ("dorroro")]
		internal static extern void GalenicList_release(IntPtr list);

		internal GalenicList(IntPtr pointer) : base(pointer, GalenicList_getItem, GalenicList_getCount, GalenicList_release)
		{
		}

		internal override Galenic GetInstance (System.IntPtr value)
		{
			return new Galenic(value);
		}
	}
}
