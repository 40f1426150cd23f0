/*
 * Looks up food interactions through the native library, either directly by id or name, or as
 * comment pairings tied to a common name group or a product. GetInstance records the native API
 * handle used by every call and must run first. Each method wraps a nonzero native handle in the
 * matching wrapper and returns null for a zero handle.
 */
using System;
using System.Runtime.InteropServices;
using DorroRo.Domain;

namespace DorroRo.Services
{
	public class FoodInteractionService : AbstractDalverexService<FoodInteractionService>
	{
		/// <summary>
		/// Holds IntPtr.Zero until GetInstance assigns it.
		/// </summary>
		private IntPtr vapi;

		[DllImport ("dorroro.dll")]
		static extern IntPtr FoodInteractionService_searchByCommonNameGroupId(IntPtr vapi, Int32 commonNameGroupId);

		[DllImport ("dorroro.dll")]
		static extern IntPtr FoodInteractionService_searchById(IntPtr vapi, Int32 foodInteractionId);

		[DllImport ("dorroro.dll")]
		static extern IntPtr FoodInteractionService_searchByName(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name);

		[DllImport ("dorroro.dll")]
		static extern IntPtr FoodInteractionService_searchByProductId(IntPtr vapi, Int32 productId);

		[DllImport ("dorroro.dll")]
		static extern IntPtr FoodInteractionService_searchOneByName(IntPtr vapi, [MarshalAs(UnmanagedType.LPStr)] string name);

		internal override FoodInteractionService GetInstance(IntPtr vapi) {
			this.vapi = vapi;
			return this;
		}

		public FoodInteractionCommentCoupleList SearchByCommonNameGroupId(Int32 commonNameGroupId) {
			IntPtr p = FoodInteractionService_searchByCommonNameGroupId(vapi, commonNameGroupId);
			if (p != IntPtr.Zero) {
				return new FoodInteractionCommentCoupleList(p);
			} else {
				return null;
			}
		}

		public FoodInteraction SearchById(Int32 foodInteractionId) {
			IntPtr p = FoodInteractionService_searchById(vapi, foodInteractionId);
			if (p != IntPtr.Zero) {
				return new FoodInteraction(p);
			} else {
				return null;
			}
		}

		/// <summary>
		/// SearchByName returns a list of matches, while SearchOneByName below returns a single
		/// FoodInteraction or null for a name argument.
		/// </summary>
		public FoodInteractionList SearchByName(string name) {
			IntPtr p = FoodInteractionService_searchByName(vapi, name);
			if (p != IntPtr.Zero) {
				return new FoodInteractionList(p);
			} else {
				return null;
			}
		}

		public FoodInteractionCommentCoupleList SearchByProductId(Int32 productId) {
			IntPtr p = FoodInteractionService_searchByProductId(vapi, productId);
			if (p != IntPtr.Zero) {
				return new FoodInteractionCommentCoupleList(p);
			} else {
				return null;
			}
		}

		public FoodInteraction SearchOneByName(string name) {
			// The name is passed as a null-terminated ANSI string copy.
			IntPtr p = FoodInteractionService_searchOneByName(vapi, name);
			if (p != IntPtr.Zero) {
				return new FoodInteraction(p);
			} else {
				return null;
			}
		}
	}
}
