/*
 * Queries galenic forms through the native library: a paged listing of all forms, and lookups by a
 * set of ids, by name and by product id. GetInstance stores the native API handle that each call
 * passes first and must be called before the others. A zero handle from the native side becomes
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using DorroRo.Domain;

namespace DorroRo.Services
{
	public class GalenicFormService : AbstractDalverexService<GalenicFormService>
	{
		private IntPtr vapi;

		[DllImport ("dorroro.dll")]
		static extern IntPtr GalenicFormService_getAllGalenicForms(IntPtr vapi, Int32 pageNumber, Int32 pageSize);

		[DllImport ("dorroro.dll")]
		static extern IntPtr GalenicFormService_searchByIds(IntPtr vapi, Int32 [] galenicFormIds, Int32 ngalenicFormIds);

		[DllImport ("dorroro.dll")]
		static extern IntPtr GalenicFormService_searchByName(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name);

		[DllImport ("dorroro.dll")]
		static extern IntPtr GalenicFormService_searchByProductId(IntPtr vapi, Int32 productId);

		internal override GalenicFormService GetInstance(IntPtr vapi) {
			this.vapi = vapi;
			return this;
		}

		public PagedResultGalenicForm GetAllGalenicForms(Int32 pageNumber, Int32 pageSize) {
			// Page number and size are forwarded as given, with no range checks in managed code.
			IntPtr p = GalenicFormService_getAllGalenicForms(vapi, pageNumber, pageSize);
			if (p != IntPtr.Zero) {
				return new PagedResultGalenicForm(p);
			} else {
				return null;
			}
		}

		public GalenicFormList SearchByIds(IEnumerable<Int32> galenicFormIds) {
			IntPtr p;
			// Copying the sequence into an array gives the native call a contiguous buffer plus
			// its length. For example, ids {3, 7} become [3, 7] with count 2. An empty sequence
			// sends count 0, and a null sequence throws ArgumentNullException from the List
			// constructor.
			var galenicFormIdsArray = new List<Int32>(galenicFormIds).ToArray();
			p = GalenicFormService_searchByIds(vapi, galenicFormIdsArray, galenicFormIdsArray.Length);
			if (p != IntPtr.Zero) {
				return new GalenicFormList(p);
			} else {
				return null;
			}
		}

		public GalenicFormList SearchByName(string name) {
			IntPtr p = GalenicFormService_searchByName(vapi, name);
			if (p != IntPtr.Zero) {
				return new GalenicFormList(p);
			} else {
				return null;
			}
		}

		public GalenicForm SearchByProductId(Int32 productId) {
			IntPtr p = GalenicFormService_searchByProductId(vapi, productId);
			if (p != IntPtr.Zero) {
				return new GalenicForm(p);
			} else {
				return null;
			}
		}
	}
}
