using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DorroRo.Domain;

namespace DorroRo.Services
{
	/// <summary>
	/// A service to handle ProductRanges across APIs
	/// </summary>
	public class ProductRangeService: AbstractDalverexService<ProductRangeService>
	{
		#region Native Functions Definition

		/// <summary>
		/// Page number and size go to the native call exactly as given; no range check is made on
		/// this side.
		/// </summary>
		[DllImport("dorroro.dll")]
		private static extern IntPtr ProductRangeService_getAllProductRanges(IntPtr vapi, Int32 pageNumber, Int32 pageSize);

		[DllImport("dorroro.dll")]
		private static extern IntPtr ProductRangeService_searchByIds(IntPtr vapi, int[] productRangeIds, int nproductRangeIds);

		/// <summary>
		/// The name is marshalled as an ANSI string, so characters outside the current code page
		/// may not reach the native search intact.
		/// </summary>
		[DllImport("dorroro.dll")]
		private static extern IntPtr ProductRangeService_searchByName(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string productRangeName);

		[DllImport("dorroro.dll")]
		private static extern IntPtr ProductRangeService_searchByPackIds(IntPtr vapi, int[] packIds, int npackIds);

		[DllImport("dorroro.dll")]
		private static extern IntPtr ProductRangeService_searchByProductIds(IntPtr vapi, int[] productIds, int nproductIds);

		[DllImport("dorroro.dll")]
		private static extern IntPtr ProductRangeService_searchByUcdIds(IntPtr vapi, int[] ucdIds, int nucdIds);

		#endregion Native Functions Definition

		#region Attributes

		/// <summary>
		/// A pointer on the DorroRo internal object
		/// </summary>
		private IntPtr vapi;

		#endregion Attributes

		#region DorroRo methods

		/// <summary>
		/// Each service depend on DorroRo objet, meanning it must be created using the the default DorroRo constructor and the .Services property.
		/// </summary>
		/// <param name="vapi">Native vapi object from DorroRo DLL</param>
		internal override ProductRangeService GetInstance(IntPtr vapi)
		{
			// Every later call passes this pointer, so GetInstance must run before any search
			// method is used.
			this.vapi = vapi;
			return this;
		}

		#endregion DorroRo methods

		#region Service methods
        /// <summary>
        /// Returns all ProductRanges in the database.
        /// </summary>
        public PagedResultProductRange GetAllProductRanges(Int32 pageNumber, Int32 pageSize)
        {
            // A zero pointer from the native call is returned to the caller as null rather than as
            // an empty result.
            IntPtr list = ProductRangeService_getAllProductRanges(this.vapi, pageNumber, pageSize);
            if (list != IntPtr.Zero)
                return new PagedResultProductRange(list);
            else
                return null;
        }

        /// <summary>
        /// Fetch ProductRanges corresponding to given ids
        /// </summary>
        /// <param name="productRangeIds">List of ProductRange iIds</param>

        public ProductRangeList SearchByIds(IEnumerable<Int32> productRangeIds)
        {
            IntPtr list;
			// The ids are copied into an array so they can be marshalled with an explicit count;
			// an empty sequence sends a zero count, and a null sequence throws before the native
			// call.
			int[] productRangeIdsArray = new List<int>(productRangeIds).ToArray();
			// The count passed is always the array length, so the native side never reads past the
			// ids given.
			list = ProductRangeService_searchByIds(this.vapi, productRangeIdsArray, productRangeIdsArray.Length);

            if (list != IntPtr.Zero)
                return new ProductRangeList(list);
            else
                return null;
        }

        /// <summary>
        /// Retrieves a list of ProductRanges matching the specified name.
        /// </summary>
        /// <param name="productRangeName">Name of the ProductRanges to retrieve</param>
        /// <returns>The ProductRanges matching the given name</returns>
        public ProductRangeList SearchByName(string productRangeName)
        {
            // A zero pointer from the native search gives null, so callers must check for null as
            // well as for an empty list.
            IntPtr list = ProductRangeService_searchByName(this.vapi, productRangeName);
                    
            if (list != IntPtr.Zero)
                return new ProductRangeList(list);
            else
                return null;
        }

        /// <summary>
        /// Retrieves a list of ProductRanges matching the specified pack id.
        /// </summary>
        /// <param name="packIds">Pack ids list of ProductRanges to retrieve</param>
        /// <returns>The ProductRanges matching the given pack ids</returns>
        public ProductRangePackCoupleList SearchByPackIds(IEnumerable<Int32> packIds)
        {
            IntPtr list;
			// Same copy-to-array rule as SearchByIds: the pack ids are sent with their exact
			// count.
			int[] packIdsArray = new List<int>(packIds).ToArray();
			list = ProductRangeService_searchByPackIds(this.vapi, packIdsArray, packIdsArray.Length);

            if (list != IntPtr.Zero)
                return new ProductRangePackCoupleList(list);
            else
                return null;
        }
		/// <summary>
        /// Retrieves a list of ProductRanges matching the specified product id.
        /// </summary>
        /// <param name="productIds">Product ids list of ProductRanges to retrieve</param>
        /// <returns>The ProductRanges matching the given product ids</returns>
        public ProductRangeProductCoupleList SearchByProductIds(IEnumerable<Int32> productIds)
        {
            IntPtr list;
			int[] productIdsArray = new List<int>(productIds).ToArray();
			// Product ids follow the same array-and-count convention as the other id searches.
			list = ProductRangeService_searchByProductIds(this.vapi, productIdsArray, productIdsArray.Length);

            if (list != IntPtr.Zero)
                return new ProductRangeProductCoupleList(list);
            else
                return null;
        }
         /// <summary>
        /// Retrieves a list of ProductRanges matching the specified ucd id.
        /// </summary>
        /// <param name="ucdIds">Ucd ids list of ProductRanges to retrieve</param>
        /// <returns>The ProductRanges matching the given ucd ids</returns>
        public ProductRangeUcdCoupleList SearchByUcdIds(IEnumerable<Int32> ucdIds)
        {
            IntPtr list;
			int[] ucdIdsArray = new List<int>(ucdIds).ToArray();
			// Ucd ids follow the same array-and-count convention; a zero pointer back gives null.
			list = ProductRangeService_searchByUcdIds(this.vapi, ucdIdsArray, ucdIdsArray.Length);

            if (list != IntPtr.Zero)
                return new ProductRangeUcdCoupleList(list);
            else
                return null;
        }
		#endregion Service methods
	}
}
