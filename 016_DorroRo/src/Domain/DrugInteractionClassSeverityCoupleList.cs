/*
 * Wraps a native list of class and severity couples, which the service's interacting-classes
 * search returns. The constructor gives the base list this type's native item, count and release
 * functions, and GetInstance wraps each item pointer as a DrugInteractionClassSeverityCouple.
 */
using System;
using System.Runtime.InteropServices;
using DorroRo.Services;

namespace DorroRo.Domain
{
	public class DrugInteractionClassSeverityCoupleList : AbstractDalverexList<DrugInteractionClassSeverityCouple>
	{
	    [DllImport("dorroro.dll")]
	    internal static extern IntPtr DrugInteractionClassSeverityCoupleList_getItem(IntPtr list, int index);

	    [DllImport("dorroro.dll")]
	    internal static extern int DrugInteractionClassSeverityCoupleList_getCount(IntPtr list);

	    [DllImport("dorroro.dll")]
	    internal static extern void DrugInteractionClassSeverityCoupleList_release(IntPtr list);

	    internal DrugInteractionClassSeverityCoupleList(IntPtr pointer) : base(pointer, DrugInteractionClassSeverityCoupleList_getItem, DrugInteractionClassSeverityCoupleList_getCount, DrugInteractionClassSeverityCoupleList_release) { }

	    internal override DrugInteractionClassSeverityCouple GetInstance(IntPtr value)
	    {
	        return new DrugInteractionClassSeverityCouple(value);  
	    }
	}
}
