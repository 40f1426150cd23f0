/*
 * Wraps a native pairing of a comment text with a food interaction. The comment is copied into a
 * managed string on each read. FoodInteraction fetches the nested handle and wraps it only when it
 * is nonzero, and returns null otherwise. Dispose and the finalizer release the pairing handle.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class FoodInteractionCommentCouple : DalverexBean
	{
		[DllImport ("dorroro")]
		internal static extern IntPtr FoodInteractionCommentCouple_getComment(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern IntPtr FoodInteractionCommentCouple_getFoodInteraction(IntPtr instance);

		[DllImport ("dorroro")]
		internal static extern void FoodInteractionCommentCouple_release(IntPtr list);

		internal FoodInteractionCommentCouple(IntPtr pointer) : base(pointer)
		{
		}

		~FoodInteractionCommentCouple()
		{
			if (_pointer != IntPtr.Zero) {
				FoodInteractionCommentCouple_release(_pointer);
			}
		}

		public void Dispose ()
		{
			FoodInteractionCommentCouple_release(_pointer);
			_pointer = IntPtr.Zero;
		}

		public String Comment {
			get {
				String result = Marshal.PtrToStringAnsi(FoodInteractionCommentCouple_getComment(_pointer));
				return result;
			}
		}

		public FoodInteraction FoodInteraction {
			get {
				// Each read returns a new FoodInteraction wrapper over the handle the native
				// getter returns.
				IntPtr pointer = FoodInteractionCommentCouple_getFoodInteraction(_pointer);
				if (pointer != IntPtr.Zero) {
					return new FoodInteraction(pointer);
				} else {
					return null;
				}
			}
		}
	}
}
