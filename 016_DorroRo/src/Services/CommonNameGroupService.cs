/*
 * Exposes the dorroro.dll common name group queries to managed callers. GetInstance stores the
 * library handle in vapi, and every public method passes that handle first. Each method follows
 * the same path: it copies any IEnumerable argument into an array and passes the array with its
 * length, makes one native call, then returns null for a zero pointer or wraps the pointer in the
 * matching domain type. Paged queries return paged-result wrappers; the others return a single
 * object or a list.
 */
using System;
using System.Runtime.InteropServices;
using DorroRo.Domain;
using System.Collections.Generic;

namespace DorroRo.Services
{
	public class CommonNameGroupService : AbstractDalverexService<CommonNameGroupService>
	{
		/// <summary>
		/// Stays IntPtr.Zero until GetInstance runs, so GetInstance must be called before any query
		/// method.
		/// </summary>
		private IntPtr vapi;

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_getAllCommonNameGroupFulls(
			IntPtr vapi, 
			[MarshalAs(UnmanagedType.LPStr)] string name, 
			DorroRo.Domain.Aggregate[] aggregates, 
			int naggregates,
			int pageSize, 
			int pageNumber);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_getCommonNameGroupFullByIds(
			IntPtr vapi, 
			int[] commonNameGroupIds, 
			int ncommonNameGroupIds, 
			DorroRo.Domain.Aggregate[] aggregates, 
			int naggregates);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_getGalenicForm(
			IntPtr vapi, 
			int commonNameGroupId);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_getRoute(
			IntPtr vapi, 
			int commonNameGroupId);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_getUnits(
			IntPtr vapi, 
			int commonNameGroupId);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_searchByActivePrincipleIds(
			IntPtr vapi, 
			int[] moleculeIds, 
			int nmoleculeIds);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_searchByAldId(
			IntPtr vapi, 
			int aldId, 
			int pageNumber,
			int pageSize);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_searchByAtcId(
			IntPtr vapi, 
			int atcId);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_searchByAtcIds(
			IntPtr vapi, 
			int[] atcIds, 
			int natcIds);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_searchById(
			IntPtr vapi, 
			int commonNameGroupId);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_searchByIds(
			IntPtr vapi, 
			int[] commonNameGroupIds, 
			int ncommonNameGroupIds);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_searchByIndicationLESCode(
			IntPtr vapi, 
			[MarshalAs(UnmanagedType.LPStr)] string indicationLESCode,
			int pageNumber,
			int pageSize);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_searchByIndicationSSRCode(
			IntPtr vapi, 
			[MarshalAs(UnmanagedType.LPStr)] string indicationSSRCode,
			int pageNumber,
			int pageSize);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_searchByIndicatorIds(
			IntPtr vapi, 
			int[] indicators, 
			int nindicators,
			DorroRo.Domain.SetOperatorType operatorType,
			int pageNumber,
			int pageSize);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_searchByMedicaBaseCodes(
			IntPtr vapi, 
			[MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPStr)] string[] medicaBaseCodes, 
			int nmedicaBaseCodes);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_searchByName(
			IntPtr vapi, 
			[MarshalAs(UnmanagedType.LPStr)] string name);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_searchByOtherIndicationCode(
			IntPtr vapi, 
			[MarshalAs(UnmanagedType.LPStr)] string otherIndicationCode,
			int pageNumber,
			int pageSize);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_searchByPackId(
			IntPtr vapi, 
			int packId);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_searchByProductId(
			IntPtr vapi, 
			int productId);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_searchByUcdId(
			IntPtr vapi, 
			int ucdId);

		[DllImport("dorroro.dll")]
		private static extern IntPtr CommonNameGroupService_searchCommonNameGroupIndicatorsByCommonNameGroupIds(
			IntPtr vapi, 
			int[] commonNameGroupIds, 
			int ncommonNameGroupIds);


		/// <summary>
		/// Sets the handle on this same object and returns it, rather than creating a new service.
		/// </summary>
		internal override CommonNameGroupService GetInstance(IntPtr vapi)
		{
			this.vapi = vapi;
			return this;
		}

		/// <summary>
		/// The name string is marshalled as a null-terminated ANSI string.
		/// </summary>
		public PagedResultCommonNameGroupFull GetAllCommonNameGroupFulls(string name, IEnumerable<Aggregate> aggregates, int pageSize, int pageNumber)
		{
			IntPtr p;
			// Copying through a List yields an array plus an exact count; passing a null sequence
			// throws ArgumentNullException from the List constructor before any native call.
			DorroRo.Domain.Aggregate[] ag = new List<DorroRo.Domain.Aggregate>(aggregates).ToArray();

			// Here pageSize comes before pageNumber, matching this import's order; the other paged
			// calls take pageNumber first.
			p = CommonNameGroupService_getAllCommonNameGroupFulls(
				this.vapi,
				name, 
				ag,
				ag.Length,
				pageSize,
				pageNumber
			);

			if (p != IntPtr.Zero)
			{
				return new PagedResultCommonNameGroupFull(p);
			}

			return null;
		}
		/// <summary>
		/// Both sequences are copied to arrays and sent with their own lengths.
		/// </summary>
		public CommonNameGroupFullList GetCommonNameGroupFullByIds(IEnumerable<int> commonNameGroupIds, IEnumerable<Aggregate> aggregates)
		{
			IntPtr p;
			// For example, ids {3, 7} become a two-element array sent with a count of 2.
			int[] ag = new List<int>(commonNameGroupIds).ToArray();
			DorroRo.Domain.Aggregate[] ah = new List<DorroRo.Domain.Aggregate>(aggregates).ToArray();

			p = CommonNameGroupService_getCommonNameGroupFullByIds(
				this.vapi,
				ag,
				ag.Length,
				ah,
				ah.Length
			);

			if (p != IntPtr.Zero)
			{
				return new CommonNameGroupFullList(p);
			}

			return null;
		}
		/// <summary>
		/// Returns null when the library returns a zero pointer for this id.
		/// </summary>
		public GalenicForm GetGalenicForm(int commonNameGroupId)
		{
			IntPtr p = CommonNameGroupService_getGalenicForm(
				this.vapi,
				commonNameGroupId
			);

			if (p != IntPtr.Zero)
			{
				return new GalenicForm(p);
			}

			return null;
		}
		/// <summary>
		/// A zero pointer from the library becomes null; any other result is wrapped in a
		/// RouteList.
		/// </summary>
		public RouteList GetRoute(int commonNameGroupId)
		{
			IntPtr p = CommonNameGroupService_getRoute(
				this.vapi,
				commonNameGroupId
			);

			if (p != IntPtr.Zero)
			{
				return new RouteList(p);
			}

			return null;
		}
		/// <summary>
		/// Returns the convertible units as a ConvertibleUnitList, or null when the library returns
		/// zero.
		/// </summary>
		public ConvertibleUnitList GetUnits(int commonNameGroupId)
		{
			IntPtr p = CommonNameGroupService_getUnits(
				this.vapi,
				commonNameGroupId
			);

			if (p != IntPtr.Zero)
			{
				return new ConvertibleUnitList(p);
			}

			return null;
		}
		public CommonNameGroupList SearchByActivePrincipleIds(IEnumerable<int> moleculeIds)
		{
			IntPtr p;
			// An empty sequence produces an empty array with length 0, which is still passed to
			// the library.
			int[] ag = new List<int>(moleculeIds).ToArray();

			p = CommonNameGroupService_searchByActivePrincipleIds(
				this.vapi,
				ag,
				ag.Length
			);

			if (p != IntPtr.Zero)
			{
				return new CommonNameGroupList(p);
			}

			return null;
		}
		/// <summary>
		/// Arguments go to the library in the order pageNumber, then pageSize.
		/// </summary>
		public PagedResultCommonNameGroup SearchByAldId(int aldId, int pageNumber, int pageSize)
		{
			IntPtr p = CommonNameGroupService_searchByAldId(
				this.vapi,
				aldId,
				pageNumber,
				pageSize
			);

			if (p != IntPtr.Zero)
			{
				return new PagedResultCommonNameGroup(p);
			}

			return null;
		}
		/// <summary>
		/// Looks up by one ATC id; SearchByAtcIds does the same for a set of ids.
		/// </summary>
		public CommonNameGroupList SearchByAtcId(int atcId)
		{
			IntPtr p = CommonNameGroupService_searchByAtcId(
				this.vapi,
				atcId
			);

			if (p != IntPtr.Zero)
			{
				return new CommonNameGroupList(p);
			}

			return null;
		}
		public CommonNameGroupList SearchByAtcIds(IEnumerable<int> atcIds)
		{
			IntPtr p;
			// The array and its length are passed together, because the native side receives only
			// a bare pointer.
			int[] ag = new List<int>(atcIds).ToArray();

			p = CommonNameGroupService_searchByAtcIds(
				this.vapi,
				ag,
				ag.Length
			);

			if (p != IntPtr.Zero)
			{
				return new CommonNameGroupList(p);
			}

			return null;
		}
		/// <summary>
		/// Returns one CommonNameGroup, or null when the library finds none and returns zero.
		/// </summary>
		public CommonNameGroup SearchById(int commonNameGroupId)
		{
			IntPtr p = CommonNameGroupService_searchById(
				this.vapi,
				commonNameGroupId
			);

			if (p != IntPtr.Zero)
			{
				return new CommonNameGroup(p);
			}

			return null;
		}
		public CommonNameGroupList SearchByIds(IEnumerable<int> commonNameGroupIds)
		{
			IntPtr p;
			// Same array conversion as the other id-set queries.
			int[] ag = new List<int>(commonNameGroupIds).ToArray();

			p = CommonNameGroupService_searchByIds(
				this.vapi,
				ag,
				ag.Length
			);

			if (p != IntPtr.Zero)
			{
				return new CommonNameGroupList(p);
			}

			return null;
		}
		/// <summary>
		/// The code is marshalled as an ANSI string; results come back in pages.
		/// </summary>
		public PagedResultCommonNameGroup SearchByIndicationLESCode(string indicationLESCode, int pageNumber, int pageSize)
		{
			IntPtr p = CommonNameGroupService_searchByIndicationLESCode(
				this.vapi,
				indicationLESCode,
				pageNumber,
				pageSize
			);

			if (p != IntPtr.Zero)
			{
				return new PagedResultCommonNameGroup(p);
			}

			return null;
		}
		/// <summary>
		/// Follows the same pattern as SearchByIndicationLESCode, but passes an SSR code.
		/// </summary>
		public PagedResultCommonNameGroup SearchByIndicationSSRCode(string indicationSSRCode, int pageNumber, int pageSize)
		{
			IntPtr p = CommonNameGroupService_searchByIndicationSSRCode(
				this.vapi,
				indicationSSRCode,
				pageNumber,
				pageSize
			);

			if (p != IntPtr.Zero)
			{
				return new PagedResultCommonNameGroup(p);
			}

			return null;
		}
		/// <summary>
		/// The SetOperatorType value is passed to the library along with the indicator ids and the
		/// paging values.
		/// </summary>
		public PagedResultCommonNameGroup SearchByIndicatorIds(IEnumerable<int> indicators, SetOperatorType operatorType, int pageNumber, int pageSize)
		{
			IntPtr p;
			int[] ag = new List<int>(indicators).ToArray();

			p = CommonNameGroupService_searchByIndicatorIds(
				this.vapi,
				ag, 
				ag.Length,
				operatorType,
				pageNumber,
				pageSize
			);

			if (p != IntPtr.Zero)
			{
				return new PagedResultCommonNameGroup(p);
			}

			return null;
		}
		public CommonNameGroupList SearchByMedicaBaseCodes(IEnumerable<string> medicaBaseCodes)
		{
			IntPtr p;
			// Each string is marshalled as a separate ANSI string, and together they form a
			// pointer array of length ag.Length.
			string[] ag = new List<string>(medicaBaseCodes).ToArray();

			p = CommonNameGroupService_searchByMedicaBaseCodes(
				this.vapi,
				ag,
				ag.Length
			);

			if (p != IntPtr.Zero)
			{
				return new CommonNameGroupList(p);
			}

			return null;
		}
		/// <summary>
		/// One ANSI name string is passed; the result is a list, or null when the library returns a
		/// zero pointer.
		/// </summary>
		public CommonNameGroupList SearchByName(string name)
		{
			IntPtr p = CommonNameGroupService_searchByName(
				this.vapi,
				name
			);

			if (p != IntPtr.Zero)
			{
				return new CommonNameGroupList(p);
			}

			return null;
		}
		/// <summary>
		/// Paged like the other indication-code searches, with pageNumber before pageSize.
		/// </summary>
		public PagedResultCommonNameGroup SearchByOtherIndicationCode(string otherIndicationCode, int pageNumber, int pageSize)
		{
			IntPtr p = CommonNameGroupService_searchByOtherIndicationCode(
				this.vapi,
				otherIndicationCode,
				pageNumber,
				pageSize
			);

			if (p != IntPtr.Zero)
			{
				return new PagedResultCommonNameGroup(p);
			}

			return null;
		}
		/// <summary>
		/// Returns a single group for the pack, or null when the library returns a zero pointer.
		/// </summary>
		public CommonNameGroup SearchByPackId(int packId)
		{
			IntPtr p = CommonNameGroupService_searchByPackId(
				this.vapi,
				packId
			);

			if (p != IntPtr.Zero)
			{
				return new CommonNameGroup(p);
			}

			return null;
		}
		/// <summary>
		/// Same single-result pattern as SearchByPackId, keyed by product id.
		/// </summary>
		public CommonNameGroup SearchByProductId(int productId)
		{
			IntPtr p = CommonNameGroupService_searchByProductId(
				this.vapi,
				productId
			);

			if (p != IntPtr.Zero)
			{
				return new CommonNameGroup(p);
			}

			return null;
		}
		/// <summary>
		/// Unlike the pack and product lookups, this returns a list.
		/// </summary>
		public CommonNameGroupList SearchByUcdId(int ucdId)
		{
			IntPtr p = CommonNameGroupService_searchByUcdId(
				this.vapi,
				ucdId
			);

			if (p != IntPtr.Zero)
			{
				return new CommonNameGroupList(p);
			}

			return null;
		}
		public CommonNameGroupIndicatorsList SearchCommonNameGroupIndicatorsByCommonNameGroupIds(IEnumerable<int> commonNameGroupIds)
		{
			IntPtr p;
			// The ids are copied to an array, and the result is a CommonNameGroupIndicatorsList,
			// or null when the library returns a zero pointer.
			int[] ag = new List<int>(commonNameGroupIds).ToArray();

			p = CommonNameGroupService_searchCommonNameGroupIndicatorsByCommonNameGroupIds(
				this.vapi,
				ag,
				ag.Length
			);

			if (p != IntPtr.Zero)
			{
				return new CommonNameGroupIndicatorsList(p);
			}

			return null;
		}
	}
}
