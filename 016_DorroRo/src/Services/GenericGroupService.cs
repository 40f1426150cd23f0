/*
 * Looks up generic groups through the native library by id, by name or by product id. GetInstance
 * must run first to store the native API handle used by each call. Every method returns null when
 * the native side returns a zero handle.
 */
using System;
using System.Runtime.InteropServices;
using DorroRo.Domain;

namespace DorroRo.Services
{
	public class GenericGroupService : AbstractDalverexService<GenericGroupService>
	{
		private IntPtr vapi;

		[DllImport ("dorroro.dll")]
		static extern IntPtr GenericGroupService_searchById(IntPtr vapi, Int32 genericGroupId);

		[DllImport ("dorroro.dll")]
		static extern IntPtr GenericGroupService_searchByName(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name);

		[DllImport ("dorroro.dll")]
		static extern IntPtr GenericGroupService_searchByProductId(IntPtr vapi, Int32 productId);

		internal override GenericGroupService GetInstance(IntPtr vapi) {
			this.vapi = vapi;
			return this;
		}

		public GenericGroup SearchById(Int32 genericGroupId) {
			IntPtr p = GenericGroupService_searchById(vapi, genericGroupId);
			if (p != IntPtr.Zero) {
				return new GenericGroup(p);
			} else {
				return null;
			}
		}

		public GenericGroupList SearchByName(string name) {
			IntPtr p = GenericGroupService_searchByName(vapi, name);
			if (p != IntPtr.Zero) {
				return new GenericGroupList(p);
			} else {
				return null;
			}
		}

		/// <summary>
		/// Unlike the other two searches, this one returns a ProductGenericGroupList rather than a
		/// GenericGroup or a GenericGroupList.
		/// </summary>
		public ProductGenericGroupList SearchByProductId(Int32 productId) {
			IntPtr p = GenericGroupService_searchByProductId(vapi, productId);
			if (p != IntPtr.Zero) {
				return new ProductGenericGroupList(p);
			} else {
				return null;
			}
		}
	}
}
