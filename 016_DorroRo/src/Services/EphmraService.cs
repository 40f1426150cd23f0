/*
 * Looks up Ephmra entries through the native library, either by parent, children or root, or by
 * searching on code, id, name, pack id or product id. GetInstance stores the native API handle
 * that every call passes first, so it must run before any lookup. Each method wraps a nonzero
 * result handle in an Ephmra or an EphmraList. A zero handle becomes null, so callers must test
 * for null rather than expect an empty list.
 */
using System;
using System.Runtime.InteropServices;
using DorroRo.Domain;

namespace DorroRo.Services
{
	public class EphmraService : AbstractDalverexService<EphmraService>
	{
		/// <summary>
		/// Native API handle, set only by GetInstance. Until then it holds IntPtr.Zero, and that
		/// value is what each native call receives.
		/// </summary>
		private IntPtr vapi;

		[DllImport ("dorroro.dll")]
		static extern IntPtr EphmraService_getChildren(IntPtr vapi, Int32 ephmraId);

		[DllImport ("dorroro.dll")]
		static extern IntPtr EphmraService_getParent(IntPtr vapi, Int32 ephmraId);

		[DllImport ("dorroro.dll")]
		static extern IntPtr EphmraService_getRootNode(IntPtr vapi);

		[DllImport ("dorroro.dll")]
		static extern IntPtr EphmraService_searchByCode(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string code);

		[DllImport ("dorroro.dll")]
		static extern IntPtr EphmraService_searchById(IntPtr vapi, Int32 ephmraId);

		[DllImport ("dorroro.dll")]
		static extern IntPtr EphmraService_searchByName(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name);

		[DllImport ("dorroro.dll")]
		static extern IntPtr EphmraService_searchByPackId(IntPtr vapi, Int32 packId);

		[DllImport ("dorroro.dll")]
		static extern IntPtr EphmraService_searchByProductId(IntPtr vapi, Int32 productId);

		/// <summary>
		/// Returns the same service object after recording the handle, so this call is both the
		/// initializer and the accessor.
		/// </summary>
		internal override EphmraService GetInstance(IntPtr vapi) {
			this.vapi = vapi;
			return this;
		}

		public EphmraList GetChildren(Int32 ephmraId) {
			IntPtr p = EphmraService_getChildren(vapi, ephmraId);
			if (p != IntPtr.Zero) {
				return new EphmraList(p);
			} else {
				return null;
			}
		}

		public Ephmra GetParent(Int32 ephmraId) {
			IntPtr p = EphmraService_getParent(vapi, ephmraId);
			if (p != IntPtr.Zero) {
				return new Ephmra(p);
			} else {
				return null;
			}
		}

		public Ephmra GetRootNode() {
			IntPtr p = EphmraService_getRootNode(vapi);
			if (p != IntPtr.Zero) {
				return new Ephmra(p);
			} else {
				return null;
			}
		}

		public EphmraList SearchByCode(string code) {
			// The code string is marshaled as a null-terminated ANSI copy for the duration of the
			// call.
			IntPtr p = EphmraService_searchByCode(vapi, code);
			if (p != IntPtr.Zero) {
				return new EphmraList(p);
			} else {
				return null;
			}
		}

		public Ephmra SearchById(Int32 ephmraId) {
			IntPtr p = EphmraService_searchById(vapi, ephmraId);
			if (p != IntPtr.Zero) {
				return new Ephmra(p);
			} else {
				return null;
			}
		}

		public EphmraList SearchByName(string name) {
			IntPtr p = EphmraService_searchByName(vapi, name);
			if (p != IntPtr.Zero) {
				return new EphmraList(p);
			} else {
				return null;
			}
		}

		public EphmraList SearchByPackId(Int32 packId) {
			IntPtr p = EphmraService_searchByPackId(vapi, packId);
			if (p != IntPtr.Zero) {
				return new EphmraList(p);
			} else {
				return null;
			}
		}

		public EphmraList SearchByProductId(Int32 productId) {
			IntPtr p = EphmraService_searchByProductId(vapi, productId);
			if (p != IntPtr.Zero) {
				return new EphmraList(p);
			} else {
				return null;
			}
		}
	}
}
