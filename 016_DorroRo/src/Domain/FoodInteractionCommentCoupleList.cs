/*
 * Surfaces a native list of comment and food interaction pairs through the generic list base,
 * which is handed the native getItem, getCount and release functions. GetInstance wraps each
 * returned item handle as a FoodInteractionCommentCouple.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class FoodInteractionCommentCoupleList : AbstractDalverexList<FoodInteractionCommentCouple>
	{
		[DllImport ("dorroro")]
		internal static extern IntPtr FoodInteractionCommentCoupleList_getItem(IntPtr list, Int32 index);

		[DllImport ("dorroro")]
		internal static extern Int32 FoodInteractionCommentCoupleList_getCount(IntPtr list);

		[DllImport ("dorroro")]
		internal static extern void FoodInteractionCommentCoupleList_release(IntPtr list);

		internal FoodInteractionCommentCoupleList(IntPtr pointer) : base(pointer, FoodInteractionCommentCoupleList_getItem, FoodInteractionCommentCoupleList_getCount, FoodInteractionCommentCoupleList_release)
		{
		}

		internal override FoodInteractionCommentCouple GetInstance (System.IntPtr value)
		{
			return new FoodInteractionCommentCouple(value);
		}
	}
}
