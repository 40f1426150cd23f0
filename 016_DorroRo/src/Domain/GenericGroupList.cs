/*
 * Exposes a native list of generic groups through the generic list base. It hands the base the
 * native item, count and release functions and wraps each item handle as a GenericGroup.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class GenericGroupList : AbstractDalverexList<GenericGroup>
	{
		[DllImport ("dorroro")]
		internal static extern IntPtr GenericGroupList_getItem(IntPtr list, Int32 index);

		[DllImport ("dorroro")]
		internal static extern Int32 GenericGroupList_getCount(IntPtr list);

		[DllImport ("dorroro")]
		internal static extern void GenericGroupList_release(IntPtr list);

		internal GenericGroupList(IntPtr pointer) : base(pointer, GenericGroupList_getItem, GenericGroupList_getCount, GenericGroupList_release)
		{
		}

		internal override GenericGroup GetInstance (System.IntPtr value)
		{
			return new GenericGroup(value);
		}
	}
}
