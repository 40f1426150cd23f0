/*
 * Wraps a native filtered drug search result that holds four separate result lists: common name
 * groups, packs, products and UCDs. Each property asks the native side for its list handle on
 * every read and wraps it in a new list object, so repeated reads create repeated wrappers.
 * Dispose or the finalizer frees the result handle itself.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class FilteredDrugResultDto : DalverexBean
	{
		[DllImport ("dorroro")]
		internal static extern IntPtr FilteredDrugResultDto_getFilteredCommonNameGroups(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern IntPtr FilteredDrugResultDto_getFilteredPacks(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern IntPtr FilteredDrugResultDto_getFilteredProducts(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern IntPtr FilteredDrugResultDto_getFilteredUcds(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern void FilteredDrugResultDto_release(IntPtr list);

		internal FilteredDrugResultDto(IntPtr pointer) : base(pointer)
		{
		}

		~FilteredDrugResultDto()
		{
			if (_pointer != IntPtr.Zero) {
				FilteredDrugResultDto_release(_pointer);
			}
		}

		public void Dispose ()
		{
			FilteredDrugResultDto_release(_pointer);
			// Clearing the handle after the release keeps the finalizer from releasing it a second
			// time.
			_pointer = IntPtr.Zero;
		}

		public CommonNameGroupList FilteredCommonNameGroups {
			get {
				return new CommonNameGroupList(FilteredDrugResultDto_getFilteredCommonNameGroups(_pointer));
			}
		}

		public PackList FilteredPacks {
			get {
				return new PackList(FilteredDrugResultDto_getFilteredPacks(_pointer));
			}
		}

		public ProductList FilteredProducts {
			get {
				return new ProductList(FilteredDrugResultDto_getFilteredProducts(_pointer));
			}
		}

		public UcdList FilteredUcds {
			get {
				return new UcdList(FilteredDrugResultDto_getFilteredUcds(_pointer));
			}
		}
	}
}
