/*
 * Exposes a native list of facet values through the generic list base. The base receives the
 * native item, count and release entry points, and GetInstance wraps each item handle it hands
 * back in a FacetValueDto.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class FacetValueDtoList : AbstractDalverexList<FacetValueDto>
	{
		[DllImport ("dorroro")]
		internal static extern IntPtr FacetValueDtoList_getItem(IntPtr list, Int32 index);

		[DllImport ("dorroro")]
		internal static extern Int32 FacetValueDtoList_getCount(IntPtr list);

		[DllImport ("dorroro")]
		internal static extern void FacetValueDtoList_release(IntPtr list);

		internal FacetValueDtoList(IntPtr pointer) : base(pointer, FacetValueDtoList_getItem, FacetValueDtoList_getCount, FacetValueDtoList_release)
		{
		}

		internal override FacetValueDto GetInstance (System.IntPtr value)
		{
			return new FacetValueDto(value);
		}
	}
}
