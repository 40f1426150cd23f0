/*
 * Wraps a native list of drug interaction classes. The constructor gives the base list this type's
 * native item, count and release functions, and GetInstance turns each native item pointer into a
 * DrugInteractionClass wrapper.
 */
using System;
using System.Runtime.InteropServices;
using DorroRo.Services;

namespace DorroRo.Domain
{
	public class DrugInteractionClassList : AbstractDalverexList<DrugInteractionClass>
	{
	    [DllImport("dorroro.dll")]
	    internal static extern IntPtr DrugInteractionClassList_getItem(IntPtr list, int index);

	    [DllImport("dorroro.dll")]
	    internal static extern int DrugInteractionClassList_getCount(IntPtr list);

	    [DllImport("dorroro.dll")]
	    internal static extern void DrugInteractionClassList_release(IntPtr list);

	    internal DrugInteractionClassList(IntPtr pointer) : base(pointer, DrugInteractionClassList_getItem, DrugInteractionClassList_getCount, DrugInteractionClassList_release) { }

	    internal override DrugInteractionClass GetInstance(IntPtr value)
	    {
	        return new DrugInteractionClass(value);  
	    }
    }
}
