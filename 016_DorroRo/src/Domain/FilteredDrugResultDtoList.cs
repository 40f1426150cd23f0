/*
 * Presents a native list of filtered drug results through the generic list base, which receives
 * the native item, count and release calls. GetInstance turns each raw item handle into a
 * FilteredDrugResultDto wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class FilteredDrugResultDtoList : AbstractDalverexList<FilteredDrugResultDto>
	{
		[DllImport ("dorroro")]
		internal static extern IntPtr FilteredDrugResultDtoList_getItem(IntPtr list, Int32 index);

		[DllImport ("dorroro")]
		internal static extern Int32 FilteredDrugResultDtoList_getCount(IntPtr list);

		[DllImport ("dorroro")]
		internal static extern void FilteredDrugResultDtoList_release(IntPtr list);

		internal FilteredDrugResultDtoList(IntPtr pointer) : base(pointer, FilteredDrugResultDtoList_getItem, FilteredDrugResultDtoList_getCount, FilteredDrugResultDtoList_release)
		{
		}

		internal override FilteredDrugResultDto GetInstance (System.IntPtr value)
		{
			return new FilteredDrugResultDto(value);
		}
	}
}
