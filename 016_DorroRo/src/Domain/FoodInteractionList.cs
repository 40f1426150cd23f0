/*
 * Surfaces a native list of food interactions through the generic list base. It supplies the
 * native item lookup, count and release functions, and GetInstance wraps each item handle as a
 * FoodInteraction.
 */
using System;
using System.Runtime.InteropServices;

namespace DorroRo.Domain
{
	public class FoodInteractionList : AbstractDalverexList<FoodInteraction>
	{
		[DllImport ("dorroro")]
		internal static extern IntPtr FoodInteractionList_getItem(IntPtr list, Int32 index);

		[DllImport ("dorroro")]
		internal static extern Int32 FoodInteractionList_getCount(IntPtr list);

		[DllImport ("dorroro")]
		internal static extern void FoodInteractionList_release(IntPtr list);

		internal FoodInteractionList(IntPtr pointer) : base(pointer, FoodInteractionList_getItem, FoodInteractionList_getCount, FoodInteractionList_release)
		{
		}

		internal override FoodInteraction GetInstance (System.IntPtr value)
		{
			return new FoodInteraction(value);
		}
	}
}
